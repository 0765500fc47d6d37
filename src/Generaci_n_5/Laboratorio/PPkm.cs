using System.Drawing;
using System.Windows.Forms;

namespace PokéLAB.Generación_5.Laboratorio
{
    /// <summary>
    /// Ficha que muestra un Pkm: imagen de la especie, mote, nivel, naturaleza, habilidad, IVs y objeto.
    /// </summary>
    public partial class PPkm : UserControl
    {
        private Pkm _Pokémon = new Pkm();
        private bool _Seleccionable = false;
        private bool _Editable = true;

        #region Miembros
        /// <summary>
        /// Pokémon que se muestra
        /// </summary>
        public Pkm Pokémon
        {
            get { return _Pokémon; }
            set
            {
                _Pokémon = value;
                Refrescar();
            }
        }

        /// <summary>
        /// Muestra la casilla de selección
        /// </summary>
        public bool Seleccionable
        {
            get { return _Seleccionable; }
            set
            {
                _Seleccionable = value;
                cSeleccionado.Visible = value;
            }
        }

        /// <summary>
        /// Indica si la ficha admite cambios
        /// </summary>
        public virtual bool Editable
        {
            get { return _Editable; }
            set { _Editable = value; }
        }
        #endregion

        public PPkm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Muestra los datos del Pokémon en los controles de la ficha
        /// </summary>
        protected void Refrescar()
        {
            Pokémon especie = Pokédex.Get(Pkm.PkmMásFormaToPokédex(_Pokémon.Pokémon, _Pokémon.Forma));

            pImagen.Image = especie == null ? null : GetImagen(especie);
            lNombre.Text = _Pokémon.Mote;
            lNivel.Text = especie == null ? "" : "Nv. " + _Pokémon.Nivel;
            lNaturaleza.Text = Naturaleza.ToString(_Pokémon.Naturaleza);
            Habilidad habilidad = Habilidad.Get(_Pokémon.Habilidad);
            lHabilidad.Text = habilidad == null ? "" : habilidad.Nombre;

            byte[] ivs = _Pokémon.IVs;
            int suma = 0;
            for (int i = 0; i < ivs.Length; i++)
            {
                pIV.Controls[i].Text = ivs[i].ToString();
                suma += ivs[i];
            }
            pAvisoSumaIVs.Visible = suma >= PropiedadesAplicación.Configuración.AvisoSumaIVs;
            pbObjeto.Visible = _Pokémon.Objeto != 0;
        }

        /// <summary>
        /// Imagen de la especie según Configuración.TipoImagenCajaPokémon (null si las imágenes no están instaladas)
        /// </summary>
        private Image GetImagen(Pokémon especie)
        {
            if (PropiedadesAplicación.Configuración.TipoImagenCajaPokémon == TipoImagenCajaPokémon.MINIATURA)
                return especie.ImagenMiniatura;
            return _Pokémon.EsBrillante ? especie.ImagenFrontalShiny : especie.ImagenFrontal;
        }

        /// <summary>
        /// Arrastra el Pokémon con el botón izquierdo
        /// </summary>
        internal virtual void pImagen_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                this.DoDragDrop(_Pokémon, DragDropEffects.Copy);
        }
    }
}
