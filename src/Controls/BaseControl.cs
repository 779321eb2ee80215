/*
 * Defines the Initialize and Deinitialize pair that the main window calls as tabs are entered and
 * left; BaseControl gives both as empty virtual methods.
 */
using DevExpress.XtraEditors;

namespace HonestSign.Controls
{
    public interface IBaseControl
    {
        void Initialize();
        void Deinitialize();
    }
}

namespace SimplePackingDesktop.Controls
{
    public abstract class BaseControl : XtraUserControl, HonestSign.Controls.IBaseControl
    {
        public virtual void Initialize()
        {
        }

        public virtual void Deinitialize()
        {
        }
    }
}
