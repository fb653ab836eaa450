// The namespaces the module tester's files name in their using lines; they hold nothing the
// tester uses.
namespace MultiTestingTool { }
namespace ApplicationUpdater { }
namespace RetailPOS.rpt { }
namespace RetailPOS.reports { }
namespace RetailPOS.reports.previews { }
namespace RetailPOS.forms { }
namespace RetailPOS.controls { }
