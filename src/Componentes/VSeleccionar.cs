using System.Windows.Forms;

namespace PokéLAB.Componentes
{
    /// <summary>
    /// Diálogo que pide elegir un elemento de una lista.
    /// </summary>
    public partial class VSeleccionar : Form
    {
        #region Miembros
        /// <summary>
        /// Texto que explica qué se debe seleccionar
        /// </summary>
        public string Información
        {
            get { return lInformación.Text; }
            set { lInformación.Text = value; }
        }

        /// <summary>
        /// Elementos entre los que se puede elegir; el primero queda seleccionado
        /// </summary>
        public object[] ElementosDisponibles
        {
            get
            {
                object[] elementos = new object[cElementos.Items.Count];
                cElementos.Items.CopyTo(elementos, 0);
                return elementos;
            }
            set
            {
                cElementos.Items.Clear();
                cElementos.Items.AddRange(value);
                if (cElementos.Items.Count > 0)
                    cElementos.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Elemento elegido (null si no hay ninguno)
        /// </summary>
        public object ElementoSeleccionado
        {
            get { return cElementos.SelectedItem; }
        }
        #endregion

        public VSeleccionar()
        {
            InitializeComponent();
        }
    }
}
