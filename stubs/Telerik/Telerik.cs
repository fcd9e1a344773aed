// Stand-in for Telerik UI for WinForms (commercial controls that no registry serves). Each control
// is the matching Windows Forms control with only the members that frmInterfazB and its designer
// use; themes are accepted and not drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public enum RadMessageIcon
    {
        None,
        Info,
        Question,
        Exclamation,
        Error
    }

    public static class RadMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon)
        {
            MessageBoxIcon[] iconos = { MessageBoxIcon.None, MessageBoxIcon.Information, MessageBoxIcon.Question, MessageBoxIcon.Exclamation, MessageBoxIcon.Error };
            return MessageBox.Show(text, caption, buttons, iconos[(int)icon]);
        }
    }
}

namespace Telerik.WinControls.Themes
{
    public class VisualStudio2012LightTheme : Component
    {
    }
}

namespace Telerik.WinControls.UI
{
    public class RadForm : Form, ISupportInitialize
    {
        public string ThemeName { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class RadTextBox : TextBox, ISupportInitialize
    {
        public string ThemeName { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class RadLabel : Label, ISupportInitialize
    {
        public string ThemeName { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class RadButton : Button, ISupportInitialize
    {
        public string ThemeName { get; set; }

        public ContentAlignment ImageAlignment
        {
            get { return ImageAlign; }
            set { ImageAlign = value; }
        }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class RadDropDownList : ComboBox, ISupportInitialize
    {
        public string ThemeName { get; set; }

        public bool DropDownAnimationEnabled { get; set; }

        public string AutoCompleteDisplayMember { get; set; }

        public string AutoCompleteValueMember { get; set; }

        /// <summary>
        /// Takes any sequence, as the form hands it an ordered query; the list box needs an IList.
        /// </summary>
        public new object DataSource
        {
            get { return base.DataSource; }
            set
            {
                if (value is IEnumerable && !(value is IList))
                {
                    // A typed array, so that DisplayMember and ValueMember find the item's properties.
                    Type tipo = value.GetType().GetInterfaces().First(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>)).GetGenericArguments()[0];
                    ArrayList elementos = new ArrayList();
                    foreach (object elemento in (IEnumerable)value)
                    {
                        elementos.Add(elemento);
                    }
                    value = elementos.ToArray(tipo);
                }
                base.DataSource = value;
            }
        }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class RadDateTimePicker : DateTimePicker, ISupportInitialize
    {
        public string ThemeName { get; set; }

        /// <summary>
        /// Reads the date in the current culture, else day first, as the designer writes it.
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                DateTime fecha;
                if (DateTime.TryParse(value, out fecha) || DateTime.TryParseExact(value, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out fecha))
                {
                    Value = fecha;
                }
            }
        }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
