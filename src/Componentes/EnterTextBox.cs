using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PokéLAB.Componentes
{
    /// <summary>
    /// Text box that raises PulsarEnter when Enter is pressed.
    /// </summary>
    public class EnterTextBox : TextBox
    {
        public event EventHandler PulsarEnter;

        public EnterTextBox()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // EnterTextBox
            // 
            this.KeyDown += new KeyEventHandler(EnterTextBox_KeyDown);
            this.ResumeLayout(false);
        }
        #endregion
        private void EnterTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                if (PulsarEnter != null)
                {
                    // Handled is set only when a subscriber exists, so with no handler Enter keeps
                    // its default TextBox behaviour.
                    e.Handled = true;
                    PulsarEnter(this, EventArgs.Empty);
                }
        }
    }
}
