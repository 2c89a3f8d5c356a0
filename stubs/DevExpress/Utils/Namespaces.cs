// Stand-in for the DevExpress WinForms suite: namespaces this project's files import (using directives) without using any of their types.
namespace DevExpress.Utils.Menu { internal static class NamespaceImported { } }
namespace DevExpress.XtraPrinting { internal static class NamespaceImported { } }
