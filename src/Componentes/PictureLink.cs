/*
 * Turns a picture into a clickable link: Link and Verbo build a hover tooltip of the form Verbo:
 * "Link", and a click passes Link to Process.Start.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

namespace PokéLAB.Componentes
{
    public class PictureLink : PictureBox
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTip;

        /// <summary>
        /// No tooltip is registered until Verbo or Link is first assigned, because neither
        /// constructor calls RefrescarToolTip.
        /// </summary>
        private string _Verbo = "Visita", _Link = "";
        #region Miembros
        public string Verbo
        {
            get { return _Verbo; }
            set { _Verbo = value; RefrescarToolTip(); }
        }
        public string Link
        {
            get { return _Link; }
            set { _Link = value; RefrescarToolTip(); }
        }
        /// <summary>
        /// Rebuilds the whole text from both fields; with Verbo "Abrir" and Link "x.txt" the
        /// tooltip reads Abrir: "x.txt". It needs toolTip, which exists only after
        /// InitializeComponent.
        /// </summary>
        protected void RefrescarToolTip()
        {
            toolTip.SetToolTip(this, _Verbo + ": \"" + _Link + "\"");
        }
        #endregion

        public PictureLink()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }
        /// <summary>
        /// Adding the control to the container lets the container dispose it along with its other
        /// components.
        /// </summary>
        public PictureLink(System.ComponentModel.IContainer container)
        {
            /// Necesario para admitir el Diseñador de componente
            container.Add(this);

            InitializeComponent();
        }
        private void PictureLink_Click(object sender, EventArgs e)
        {
            Process.Start(_Link);
        }
        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    // The tooltip was created inside components, so it is disposed here as well.
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // PictureLink
            // 
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Click += new System.EventHandler(this.PictureLink_Click);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
