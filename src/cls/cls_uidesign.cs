/*
 * Holds shared look-and-feel settings as public static fields: a color palette, a set of fonts,
 * two integer offsets and a list of form names. No field is readonly, so assigning one anywhere
 * changes what every later reader sees for the rest of the process.
 */
using System.Drawing;

namespace RetailPOS.cls
{
    public static class cls_uidesign
    {
        /// <summary>
        /// color pallete
        /// </summary>
        public static Color MainLabelForeColor = Color.Khaki;
        public static Color RegularForeColor = Color.White;
        public static Color FormBackColor = Color.DarkSlateGray;
        public static Color FirstColorBlend = Color.SeaGreen;
        public static Color SecondColorBlend = Color.DarkSlateBlue;
        public static Color ThirdColorBlend = Color.CadetBlue;
        public static Color BtnDarkRed = Color.DarkRed;
        public static Color BtnYellow = Color.DarkKhaki;
        public static Color BtnGray = Color.Gray;
        public static Color BtnYellowGreen = Color.YellowGreen;
        /// <summary>
        /// Each font is created once, when the class is first used, and the same instance goes to
        /// every caller, so disposing it through one control would affect all the others; sizes are
        /// in points, and the last argument is the GDI character set 0.
        /// </summary>
        public static Font GeneralMainLabelFontStyle = new Font("Century Gothic", 12, FontStyle.Bold, GraphicsUnit.Point, 0);
        /// <summary>
        /// This has the same family, size and style as the font above, but it is a separate object,
        /// so replacing one does not change the other.
        /// </summary>
        public static Font RegularFontStyleBold = new Font("Century Gothic", 12, FontStyle.Bold, GraphicsUnit.Point, 0);
        public static Font RegularFontStyleBoldCalibri = new Font("Calibri", 12, FontStyle.Bold, GraphicsUnit.Point, 0);
        public static Font RegularFontStyle = new Font("Century Gothic", 12, FontStyle.Regular, GraphicsUnit.Point, 0);
        public static Font RegularBtnFontStyle = new Font("Century Gothic", 12, FontStyle.Bold, GraphicsUnit.Point, 0);
        /// <summary>
        /// At 40, 70 and 39 points these are far taller than the 12-point body fonts; a 70-point
        /// line needs about 70 / 12 ≈ 5.8 times the height of a 12-point one.
        /// </summary>
        public static Font AmountBigYellowFontStyle = new Font("Century Gothic", 40, FontStyle.Bold, GraphicsUnit.Point, 0);
        public static Font FormTitleExtraTotalLargeFontStyleBold = new Font("Century Gothic", 70, FontStyle.Bold, GraphicsUnit.Point, 0);
        public static Font FormTitleExtraLargeFontStyleBold = new Font("Century Gothic", 39, FontStyle.Bold, GraphicsUnit.Point, 0);
        public static Font FormTitleExtraLargeFontStyle = new Font("Century Gothic", 39, FontStyle.Regular, GraphicsUnit.Point, 0);
        public static Font FormTitleLargeFontStyleBold = new Font("Century Gothic", 27, FontStyle.Bold, GraphicsUnit.Point, 0);
        public static Font FormTitleLargeFontStyle = new Font("Century Gothic", 27, FontStyle.Regular, GraphicsUnit.Point, 0);
        public static Font FormTitleMediumFontStyleBold = new Font("Century Gothic", 22, FontStyle.Bold, GraphicsUnit.Point, 0);
        public static Font FormTitleMediumFontStyle = new Font("Century Gothic", 22, FontStyle.Regular, GraphicsUnit.Point, 0);
        public static Font FormTitleSmallFontStyleBold = new Font("Century Gothic", 18, FontStyle.Bold, GraphicsUnit.Point, 0);
        public static Font FormTitleSmallFontStyle = new Font("Century Gothic", 18, FontStyle.Regular, GraphicsUnit.Point, 0);
        public static Font FormTitleExtraSmallFontStyleBold = new Font("Century Gothic", 14, FontStyle.Bold, GraphicsUnit.Point, 0);
        public static Font FormTitleSmallestFontStyleBold = new Font("Century Gothic", 10, FontStyle.Bold, GraphicsUnit.Point, 0);
        #region fields init

        /// <summary>
        /// Both offsets start at zero and are shared by any code that reads them, so a change made
        /// in one place shifts every reader.
        /// </summary>
        public static int adjusty = 0;
        public static int adjustx = 0;

        /// <summary>
        /// The names keep the order written here, with POSMain at index 0 and frmPermissionCode at
        /// index 12; both the array and its elements can be replaced at run time.
        /// </summary>
        public static string[] forms = {"POSMain",
                                    "frmLoad",
                                    "frmAdministrator",
                                    "frmAddCashier",
                                    "frmAddProduct",
                                    "frmPOSConfig",
                                    "frmError",
                                    "frmGenerateReadings",
                                    "frmInventory",
                                    "frmSettings",
                                    "frmORPrintPreview",
                                    "AccreditationSalesReport",
                                    "frmPermissionCode"
                                  };
        #endregion
    }
}
