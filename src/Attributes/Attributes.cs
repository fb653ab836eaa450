/*
 * Attribute types that record a database version string on the assembly, mall keywords on
 * properties, report types on fields, and a generator version string.
 */
using System;
using RetailPOS.Enums;

namespace RetailPOS.Attributes {

  [AttributeUsage(AttributeTargets.Assembly)]
  public class PosDatabaseVersionAttribute : Attribute {
    public string Version {
      get; set;
    }
    /// <summary>
    /// Chaining to the string constructor means Version is empty rather than null when no version
    /// is passed.
    /// </summary>
    public PosDatabaseVersionAttribute() : this(string.Empty) { }
    public PosDatabaseVersionAttribute(string version) {
      Version = version;
    }
  }

  /// <summary>
  /// AllowMultiple lets one property carry several MallKeyword tags, one attribute per keyword.
  /// </summary>
  [AttributeUsage(AttributeTargets.Property, AllowMultiple=true)]
  public class AccreditationAttribute : Attribute {
    public MallKeyword Type {
      get; set;
    }

    public AccreditationAttribute(MallKeyword type) {
      Type = type;
    }
  }

  [AttributeUsage(AttributeTargets.Field, AllowMultiple=true)]
  public class ReportTypeAttribute : Attribute {
    public AccredReportType Type {
      get; set;
    }

    public ReportTypeAttribute(AccredReportType type) {
      Type = type;
    }
  }

  /// <summary>
  /// Without an AttributeUsage, the language defaults apply: any target is allowed, and only one
  /// instance per target.
  /// </summary>
  public class PosdGeneratorVersion : Attribute {
    public string Version {
      get; set;
    }
    public PosdGeneratorVersion() : this(string.Empty) { }
    public PosdGeneratorVersion(string version) {
      Version = version;
    }
  }

}
