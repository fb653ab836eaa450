#!/usr/bin/env bash
# Brings up the printer receipts go to (setting ReceiptPrinter, "PDF"): CUPS with a PDF queue of
# printer-driver-cups-pdf, which writes each printed receipt as a PDF under ~/PDF.
set -e
if ! lpstat -r 2>/dev/null | grep -q "is running"; then
  cupsd
  for i in $(seq 20); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 0.5; done
fi
lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd -E 2>/dev/null
