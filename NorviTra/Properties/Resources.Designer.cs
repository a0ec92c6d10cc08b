namespace ValmeLio.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ValmeLio.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap Bg {
            get {
                object obj = ResourceManager.GetObject("Bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CloudData {
            get {
                object obj = ResourceManager.GetObject("CloudData", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DefaultAvatar {
            get {
                object obj = ResourceManager.GetObject("DefaultAvatar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap grid_Toggle {
            get {
                object obj = ResourceManager.GetObject("grid_Toggle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap grid_Toggle_grayed {
            get {
                object obj = ResourceManager.GetObject("grid_Toggle_grayed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_AccomModate {
            get {
                object obj = ResourceManager.GetObject("NorviTra_AccomModate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_Close_n {
            get {
                object obj = ResourceManager.GetObject("NorviTra_Close_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_DividerLine {
            get {
                object obj = ResourceManager.GetObject("NorviTra_DividerLine", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_Enlarge {
            get {
                object obj = ResourceManager.GetObject("NorviTra_Enlarge", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_ExportOrders_n {
            get {
                object obj = ResourceManager.GetObject("NorviTra_ExportOrders_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_FirstPage {
            get {
                object obj = ResourceManager.GetObject("NorviTra_FirstPage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_FullScreen {
            get {
                object obj = ResourceManager.GetObject("NorviTra_FullScreen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_horizontalLine {
            get {
                object obj = ResourceManager.GetObject("NorviTra_horizontalLine", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_IsVIP {
            get {
                object obj = ResourceManager.GetObject("NorviTra_IsVIP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_LastPage {
            get {
                object obj = ResourceManager.GetObject("NorviTra_LastPage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_Login {
            get {
                object obj = ResourceManager.GetObject("NorviTra_Login", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_Logo {
            get {
                object obj = ResourceManager.GetObject("NorviTra_Logo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_Logo_symeDex {
            get {
                object obj = ResourceManager.GetObject("NorviTra_Logo_symeDex", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_Magnify {
            get {
                object obj = ResourceManager.GetObject("NorviTra_Magnify", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_Maximize_n {
            get {
                object obj = ResourceManager.GetObject("NorviTra_Maximize_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_minimize_n {
            get {
                object obj = ResourceManager.GetObject("NorviTra_minimize_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_narrow {
            get {
                object obj = ResourceManager.GetObject("NorviTra_narrow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_Narrow1 {
            get {
                object obj = ResourceManager.GetObject("NorviTra_Narrow1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_NextPage {
            get {
                object obj = ResourceManager.GetObject("NorviTra_NextPage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_NoVIP {
            get {
                object obj = ResourceManager.GetObject("NorviTra_NoVIP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_PreviousPage {
            get {
                object obj = ResourceManager.GetObject("NorviTra_PreviousPage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_Search {
            get {
                object obj = ResourceManager.GetObject("NorviTra_Search", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_SelectData {
            get {
                object obj = ResourceManager.GetObject("NorviTra_SelectData", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_TimeText_n {
            get {
                object obj = ResourceManager.GetObject("NorviTra_TimeText_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_TimeText_n1 {
            get {
                object obj = ResourceManager.GetObject("NorviTra_TimeText_n1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_Unlogin {
            get {
                object obj = ResourceManager.GetObject("NorviTra_Unlogin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_WinText_n {
            get {
                object obj = ResourceManager.GetObject("NorviTra_WinText_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_WinText_n1 {
            get {
                object obj = ResourceManager.GetObject("NorviTra_WinText_n1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_AboveData {
            get {
                object obj = ResourceManager.GetObject("symeDex_AboveData", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_AboveData1 {
            get {
                object obj = ResourceManager.GetObject("symeDex_AboveData1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_Adapt {
            get {
                object obj = ResourceManager.GetObject("symeDex_Adapt", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_AlignBottom {
            get {
                object obj = ResourceManager.GetObject("symeDex_AlignBottom", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_AlignHCenter {
            get {
                object obj = ResourceManager.GetObject("symeDex_AlignHCenter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_AlignLeft {
            get {
                object obj = ResourceManager.GetObject("symeDex_AlignLeft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_AlignRight {
            get {
                object obj = ResourceManager.GetObject("symeDex_AlignRight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_AlignTop {
            get {
                object obj = ResourceManager.GetObject("symeDex_AlignTop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_AlignVCenter {
            get {
                object obj = ResourceManager.GetObject("symeDex_AlignVCenter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_Barcode {
            get {
                object obj = ResourceManager.GetObject("symeDex_Barcode", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_Cloud {
            get {
                object obj = ResourceManager.GetObject("symeDex_Cloud", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_CloudTemplate {
            get {
                object obj = ResourceManager.GetObject("symeDex_CloudTemplate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_ContentBackground {
            get {
                object obj = ResourceManager.GetObject("symeDex_ContentBackground", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_ContentBackground1 {
            get {
                object obj = ResourceManager.GetObject("symeDex_ContentBackground1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_ContentBackground2 {
            get {
                object obj = ResourceManager.GetObject("symeDex_ContentBackground2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_ContentBackground3 {
            get {
                object obj = ResourceManager.GetObject("symeDex_ContentBackground3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_Ellipse {
            get {
                object obj = ResourceManager.GetObject("symeDex_Ellipse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_FilledRectangle {
            get {
                object obj = ResourceManager.GetObject("symeDex_FilledRectangle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_FrontData {
            get {
                object obj = ResourceManager.GetObject("symeDex_FrontData", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_FrontData1 {
            get {
                object obj = ResourceManager.GetObject("symeDex_FrontData1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_HorizontalLine {
            get {
                object obj = ResourceManager.GetObject("symeDex_HorizontalLine", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_HorizontalLine1 {
            get {
                object obj = ResourceManager.GetObject("symeDex_HorizontalLine1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_Horizontally {
            get {
                object obj = ResourceManager.GetObject("symeDex_Horizontally", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_Image {
            get {
                object obj = ResourceManager.GetObject("symeDex_Image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_Language {
            get {
                object obj = ResourceManager.GetObject("symeDex_Language", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_Line {
            get {
                object obj = ResourceManager.GetObject("symeDex_Line", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_Line1 {
            get {
                object obj = ResourceManager.GetObject("symeDex_Line1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_Line11 {
            get {
                object obj = ResourceManager.GetObject("symeDex_Line11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_Magnify {
            get {
                object obj = ResourceManager.GetObject("symeDex_Magnify", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_Narrow {
            get {
                object obj = ResourceManager.GetObject("symeDex_Narrow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_New {
            get {
                object obj = ResourceManager.GetObject("symeDex_New", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_NextData1 {
            get {
                object obj = ResourceManager.GetObject("symeDex_NextData1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_Num {
            get {
                object obj = ResourceManager.GetObject("symeDex_Num", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_Opent {
            get {
                object obj = ResourceManager.GetObject("symeDex_Opent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_PageSetup {
            get {
                object obj = ResourceManager.GetObject("symeDex_PageSetup", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_Print {
            get {
                object obj = ResourceManager.GetObject("symeDex_Print", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_QRCode {
            get {
                object obj = ResourceManager.GetObject("symeDex_QRCode", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_Rectangle {
            get {
                object obj = ResourceManager.GetObject("symeDex_Rectangle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_Rectanglen {
            get {
                object obj = ResourceManager.GetObject("symeDex_Rectanglen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_Redo {
            get {
                object obj = ResourceManager.GetObject("symeDex_Redo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_Refresh {
            get {
                object obj = ResourceManager.GetObject("symeDex_Refresh", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_RFID {
            get {
                object obj = ResourceManager.GetObject("symeDex_RFID", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_Rhombus {
            get {
                object obj = ResourceManager.GetObject("symeDex_Rhombus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_RoundRectangle {
            get {
                object obj = ResourceManager.GetObject("symeDex_RoundRectangle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_SameHeight {
            get {
                object obj = ResourceManager.GetObject("symeDex_SameHeight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_SameWidth {
            get {
                object obj = ResourceManager.GetObject("symeDex_SameWidth", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_Save {
            get {
                object obj = ResourceManager.GetObject("symeDex_Save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_Set {
            get {
                object obj = ResourceManager.GetObject("symeDex_Set", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_SharedTemplates {
            get {
                object obj = ResourceManager.GetObject("symeDex_SharedTemplates", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_SignIn {
            get {
                object obj = ResourceManager.GetObject("symeDex_SignIn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_SizeScreening {
            get {
                object obj = ResourceManager.GetObject("symeDex_SizeScreening", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_SpaceAcross {
            get {
                object obj = ResourceManager.GetObject("symeDex_SpaceAcross", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_SpaceDown {
            get {
                object obj = ResourceManager.GetObject("symeDex_SpaceDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_TitleBackground {
            get {
                object obj = ResourceManager.GetObject("symeDex_TitleBackground", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_Triangle {
            get {
                object obj = ResourceManager.GetObject("symeDex_Triangle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_Undo {
            get {
                object obj = ResourceManager.GetObject("symeDex_Undo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_VerticalCentering {
            get {
                object obj = ResourceManager.GetObject("symeDex_VerticalCentering", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_VerticalLine {
            get {
                object obj = ResourceManager.GetObject("symeDex_VerticalLine", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_VerticalLine1 {
            get {
                object obj = ResourceManager.GetObject("symeDex_VerticalLine1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap symeDex_WinText {
            get {
                object obj = ResourceManager.GetObject("symeDex_WinText", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap dorviDor_LastData1 {
            get {
                object obj = ResourceManager.GetObject("dorviDor_LastData1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap RulerHS {
            get {
                object obj = ResourceManager.GetObject("RulerHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap RulerHS_Grayed {
            get {
                object obj = ResourceManager.GetObject("RulerHS_Grayed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap The_default_page {
            get {
                object obj = ResourceManager.GetObject("The_default_page", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Close_n {
            get {
                object obj = ResourceManager.GetObject("Close_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_AlignBottom_n {
            get {
                object obj = ResourceManager.GetObject("NorviTra_AlignBottom_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_AlignHCenter_n {
            get {
                object obj = ResourceManager.GetObject("NorviTra_AlignHCenter_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_AlignLeft_n {
            get {
                object obj = ResourceManager.GetObject("NorviTra_AlignLeft_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_AlignRight_n {
            get {
                object obj = ResourceManager.GetObject("NorviTra_AlignRight_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_AlignTop_n {
            get {
                object obj = ResourceManager.GetObject("NorviTra_AlignTop_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_AlignVCenter_n {
            get {
                object obj = ResourceManager.GetObject("NorviTra_AlignVCenter_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_BarCode_n {
            get {
                object obj = ResourceManager.GetObject("NorviTra_BarCode_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_Cards_n {
            get {
                object obj = ResourceManager.GetObject("NorviTra_Cards_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_Ellipse_n {
            get {
                object obj = ResourceManager.GetObject("NorviTra_Ellipse_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_Image_n {
            get {
                object obj = ResourceManager.GetObject("NorviTra_Image_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_Language_n {
            get {
                object obj = ResourceManager.GetObject("NorviTra_Language_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_Line {
            get {
                object obj = ResourceManager.GetObject("NorviTra_Line", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_LineVertical_n {
            get {
                object obj = ResourceManager.GetObject("NorviTra_LineVertical_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_Line_n {
            get {
                object obj = ResourceManager.GetObject("NorviTra_Line_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_New_n {
            get {
                object obj = ResourceManager.GetObject("NorviTra_New_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_Open_n {
            get {
                object obj = ResourceManager.GetObject("NorviTra_Open_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_PageSetup_n {
            get {
                object obj = ResourceManager.GetObject("NorviTra_PageSetup_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_Print_n {
            get {
                object obj = ResourceManager.GetObject("NorviTra_Print_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_QRCode_n {
            get {
                object obj = ResourceManager.GetObject("NorviTra_QRCode_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_Rectangle {
            get {
                object obj = ResourceManager.GetObject("NorviTra_Rectangle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_Rectangle_n {
            get {
                object obj = ResourceManager.GetObject("NorviTra_Rectangle_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_Redo_n {
            get {
                object obj = ResourceManager.GetObject("NorviTra_Redo_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_Rhombus_n {
            get {
                object obj = ResourceManager.GetObject("NorviTra_Rhombus_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_RoundRectangle_n {
            get {
                object obj = ResourceManager.GetObject("NorviTra_RoundRectangle_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_SameHeight_n {
            get {
                object obj = ResourceManager.GetObject("NorviTra_SameHeight_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_SameWidth_n {
            get {
                object obj = ResourceManager.GetObject("NorviTra_SameWidth_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_Save_n {
            get {
                object obj = ResourceManager.GetObject("NorviTra_Save_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_SpaceAcross_n {
            get {
                object obj = ResourceManager.GetObject("NorviTra_SpaceAcross_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_SpaceAcross_n1 {
            get {
                object obj = ResourceManager.GetObject("NorviTra_SpaceAcross_n1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_SpaceDown_n {
            get {
                object obj = ResourceManager.GetObject("NorviTra_SpaceDown_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_SpaceDown_n1 {
            get {
                object obj = ResourceManager.GetObject("NorviTra_SpaceDown_n1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_Start_ToWork {
            get {
                object obj = ResourceManager.GetObject("NorviTra_Start_ToWork", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_Triangle_n {
            get {
                object obj = ResourceManager.GetObject("NorviTra_Triangle_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_Undo_n {
            get {
                object obj = ResourceManager.GetObject("NorviTra_Undo_n", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap NorviTra_Working {
            get {
                object obj = ResourceManager.GetObject("NorviTra_Working", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
