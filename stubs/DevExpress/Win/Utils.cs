// Stand-in for the DevExpress utility types (appearance, shortcuts, shared enums, look-and-feel)
// and for the namespaces the code imports without using a type from them.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public struct PointFloat
    {
        public PointFloat(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
    }

    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum ToolTipIconType { None, Application, Error, Exclamation, Hand, Information, Question, Warning, Asterisk }

    /// <summary>Colours and font of a visual element; unset values are empty/null.</summary>
    public class AppearanceObject
    {
        Font font;
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Font Font { get => font ?? Control.DefaultFont; set => font = value; }
        internal bool HasFont => font != null;
    }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
        public override string ToString() => new KeysConverter().ConvertToString(Key);
    }

    public class ImageCollectionStreamer { }

    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection() { }
        public void BeginInit() { }
        public void EndInit() { }
        public ImageCollection(IContainer container) { container?.Add(this); }
        /// <summary>
        /// Only stored: no images are read from it here, unlike DevExpress, where it restores the
        /// collection's images.
        /// </summary>
        public ImageCollectionStreamer ImageStream { get; set; }
    }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        /// <summary>
        /// Carries no skin settings here, unlike DevExpress, where this default sets the skin of
        /// its controls.
        /// </summary>
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
    }
}

namespace DevExpress.Skins { internal class Placeholder { } }
namespace DevExpress.Utils.Controls { internal class Placeholder { } }
namespace DevExpress.Utils.Design { internal class Placeholder { } }
namespace DevExpress.Utils.Diagnostics { internal class Placeholder { } }
namespace DevExpress.Utils.Drawing { internal class Placeholder { } }
namespace DevExpress.Utils.Editors { internal class Placeholder { } }
namespace DevExpress.Utils.Extensions { internal class Placeholder { } }
namespace DevExpress.Utils.Menu { internal class Placeholder { } }
namespace DevExpress.Utils.Serializing.Helpers { internal class Placeholder { } }
namespace DevExpress.Utils.ViewInfo { internal class Placeholder { } }
namespace DevExpress.XtraBars.Alerter { internal class Placeholder { } }
namespace DevExpress.XtraBars.Ribbon { internal class Placeholder { } }
namespace DevExpress.XtraEditors.DXErrorProvider { internal class Placeholder { } }
namespace DevExpress.XtraEditors.Registrator.ViewInfo { internal class Placeholder { } }
namespace DevExpress.XtraExport { internal class Placeholder { } }
namespace DevExpress.XtraGrid.Repository { internal class Placeholder { } }
namespace DevExpress.XtraGrid.Views.WinExplorer { internal class Placeholder { } }
namespace DevExpress.XtraLayout.Helpers { internal class Placeholder { } }
namespace DevExpress.XtraPivotGrid { internal class Placeholder { } }
namespace DevExpress.XtraTreeList.ViewInfo { internal class Placeholder { } }
namespace DevExpress.CodeParser { internal class Placeholder { } }
namespace DevExpress.Dashboard.Win { internal class Placeholder { } }
