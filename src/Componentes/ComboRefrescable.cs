using System.ComponentModel;
using System.Windows.Forms;

namespace PokéLAB.Componentes
{
    /// <summary>
    /// Drop-down list whose entries can be re-read from their source on demand.
    /// </summary>
    public class ComboRefrescable : ComboBox
    {
        /// <summary>
        /// Variable del diseñador requerida para el componente.
        /// </summary>
        private System.ComponentModel.IContainer components;
        public ComboRefrescable()
        {
            InitializeComponent();
        }
        public ComboRefrescable(System.ComponentModel.IContainer container)
        {
            // Registering with the container lets the owning form dispose this control together
            // with its other components.
            container.Add(this);
            InitializeComponent();
        }
        public void Refrescar()
        {
            // RefreshItems is protected on ComboBox, so this public wrapper lets callers rebuild
            // the displayed entries after the bound list changes.
            RefreshItems();
        }
        #region Código generado por el diseñador de componentes 
        /// <summary> 
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar 
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
