/*
 * Shows one pokémon stored online, extending the lab panel PPkm with a context menu that deletes
 * it or moves it to another category through the ServiciosPokéLAB services, using the session user
 * and session ID. ID starts at -1, and both menu items are re-enabled each time the menu opens
 * only if ID is zero or more. After a service call returns, the panel raises Eliminado or
 * CambioDeCategoría so its owner can react. Failures go to a message box instead. Dragging the
 * image with the left button carries ID, Categoría and the data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PokéLAB.Online
{
    public class PPokémon : PokéLAB.Generación_5.Laboratorio.PPkm
    {
        private IContainer components;
        private ToolStripMenuItem eliminarToolStripMenuItem;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem cambiarDeCategoríaToolStripMenuItem;

        public override bool Editable
        {
            get
            {
                return base.Editable;
            }
            set
            {
                base.Editable = value;
                // Besides the base behaviour, the setter switches the whole context menu, so a
                // non-editable panel offers neither action.
                contextMenuStrip.Enabled = value;
            }
        }

        public event EventHandler Eliminado;

        public string Categoría
        {
            get { return _Categoría; }
            set { _Categoría = value; }
        }
        string _Categoría = "";

        public event EventHandler CambioDeCategoría;


        public long ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// -1 marks a panel with no server ID; contextMenuStrip_Opening disables both actions while
        /// it is negative.
        /// </summary>
        long _ID = -1;


        public PPokémon()
        {
            InitializeComponent();
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.eliminarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cambiarDeCategoríaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // eliminarToolStripMenuItem
            // 
            this.eliminarToolStripMenuItem.Name = "eliminarToolStripMenuItem";
            this.eliminarToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.eliminarToolStripMenuItem.Text = "Eliminar";
            this.eliminarToolStripMenuItem.Click += new System.EventHandler(this.eliminarToolStripMenuItem_Click);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.eliminarToolStripMenuItem,
            this.cambiarDeCategoríaToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip1";
            this.contextMenuStrip.Size = new System.Drawing.Size(188, 48);
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // cambiarDeCategoríaToolStripMenuItem
            // 
            this.cambiarDeCategoríaToolStripMenuItem.Name = "cambiarDeCategoríaToolStripMenuItem";
            this.cambiarDeCategoríaToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.cambiarDeCategoríaToolStripMenuItem.Text = "Cambiar de categoría";
            this.cambiarDeCategoríaToolStripMenuItem.Click += new System.EventHandler(this.cambiarDeCategoríaToolStripMenuItem_Click);
            // 
            // PPokémon
            // 
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ContextMenuStrip = this.contextMenuStrip;
            this.Name = "PPokémon";
            this.Seleccionable = true;
            this.Controls.SetChildIndex(this.pImagen, 0);
            this.Controls.SetChildIndex(this.lNombre, 0);
            this.Controls.SetChildIndex(this.lNivel, 0);
            this.Controls.SetChildIndex(this.lNaturaleza, 0);
            this.Controls.SetChildIndex(this.lHabilidad, 0);
            this.Controls.SetChildIndex(this.cSeleccionado, 0);
            this.Controls.SetChildIndex(this.pIV, 0);
            this.Controls.SetChildIndex(this.pAvisoSumaIVs, 0);
            this.Controls.SetChildIndex(this.pbObjeto, 0);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void eliminarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Any answer but Yes returns before the service is called.
            if (MessageBox.Show("Se eliminará permanentemente el pokémon. ¿Continuar?", "Advertencia", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
                return;
            try
            {
                ServiciosPokéLAB.Servicios.Pokémons.EliminarPokémon(ServiciosPokéLAB.Sesión.Usuario, ServiciosPokéLAB.Sesión.ID, ID);
                // The event fires only when EliminarPokémon does not throw; the panel does not
                // remove itself.
                if (Eliminado != null)
                    Eliminado(this, EventArgs.Empty);
            }
            catch (Exception x)
            {
                MessageBox.Show("No se pudo eliminar el pokémon:\r\n" + x.Message);
            }
        }

        internal override void pImagen_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                PokéLAB.Pokémons.Pokémon p = new PokéLAB.Pokémons.Pokémon();
                p.ID = ID;
                p.Categoría = Categoría;
                // Pokémon comes from the base class; its Datos is assigned to the dragged object
                // as is.
                p.Datos = Pokémon.Datos;

                this.DoDragDrop(p, DragDropEffects.Copy);
            }
        }

        private void cambiarDeCategoríaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                using (PokéLAB.Componentes.VSeleccionar f = new Componentes.VSeleccionar())
                {
                    f.Size = new Size(260, 165);
                    f.Text = "Cambio de categoría";
                    f.Información = "Selecciona la categoría de destino:";
                    // Categories are fetched with only the user, while the change call below also
                    // sends the session ID.
                    PokéLAB.CategoríasPokémon.Categoría[] categorías = ServiciosPokéLAB.Servicios.CategoríasPokémon.ObtenerCategorías(ServiciosPokéLAB.Sesión.Usuario);
                    string[] nombres = new string[categorías.Length];
                    for (int i = 0; i < categorías.Length; i++)
                        nombres[i] = categorías[i].Nombre;
                    f.ElementosDisponibles = nombres;
                    if (f.ShowDialog(this) != DialogResult.OK)
                        return;

                    // The selection is cast with as, so a non-string selection reaches the service
                    // as null.
                    ServiciosPokéLAB.Servicios.Pokémons.CambiarDeCategoría(ServiciosPokéLAB.Sesión.Usuario, ServiciosPokéLAB.Sesión.ID, ID, f.ElementoSeleccionado as string);
                    if (CambioDeCategoría != null)
                        CambioDeCategoría(this, EventArgs.Empty);
                }
                
            }
            catch (Exception x)
            {
                MessageBox.Show("No se pudo cambiar de categoría:\r\n" + x.Message);
            }
        }

        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // For example, with the default ID of -1 the menu opens with both items greyed out.
            eliminarToolStripMenuItem.Enabled = ID >= 0;
            cambiarDeCategoríaToolStripMenuItem.Enabled = ID >= 0;
        }

    }
}
