/*
 * Displays a type value as a small badge image. Assigning Tipo stores the enum value and swaps the
 * PictureBox image for the resource that matches it. The resource set is picked from the
 * application-wide type-language setting, read at the moment of each assignment. The constructor
 * runs the designer setup, which pins the control to 32 by 14 pixels and stretches the image to
 * fit, and then assigns NORMAL so a newly created badge already shows a picture.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using PokéLAB.Generación_5;

namespace PokéLAB.Componentes
{
    /// <summary>
    /// Adds one piece of state, the displayed type, on top of PictureBox; Image remains an ordinary
    /// PictureBox property, so a picture set on it directly is replaced on the next Tipo assignment
    /// that matches a case.
    /// </summary>
    public class ITipo : PictureBox
    {
        /// <summary>
        /// Backing field for Tipo; it is written before the image lookup, so the getter returns the
        /// last assigned value whichever image branch ran.
        /// </summary>
        private EnumTipos _Tipo;
        public EnumTipos Tipo
        {
            get { return _Tipo; }
            set 
            { 
                // Stored first, so the field changes even when the switches below leave Image
                // untouched.
                _Tipo = value;
                // The language is read here on each assignment and not watched afterwards, so
                // badges already on screen keep their old image after the setting changes until
                // Tipo is assigned again, even with the same value.
                switch (PropiedadesAplicación.Configuración.IdiomaTipos)
                {
                    // English selection takes most of its images from the Imágenes_en resource
                    // set.
                    case EnumIdiomas.INGLÉS:
                        // A value with no matching case falls out of this switch without touching
                        // Image, so the previous picture stays on screen.
                        switch (value)
                        {
                            case EnumTipos.NORMAL:
                                Image = PokéLAB.Recursos.Imágenes.normal;
                                break;
                            case EnumTipos.LUCHA:
                                Image = PokéLAB.Recursos.Imágenes_en.lucha;
                                break;
                            case EnumTipos.VOLADOR:
                                Image = PokéLAB.Recursos.Imágenes_en.volador;
                                break;
                            case EnumTipos.VENENO:
                                Image = PokéLAB.Recursos.Imágenes_en.veneno;
                                break;
                            case EnumTipos.TIERRA:
                                Image = PokéLAB.Recursos.Imágenes_en.tierra;
                                break;
                            case EnumTipos.ROCA:
                                Image = PokéLAB.Recursos.Imágenes_en.roca;
                                break;
                            case EnumTipos.BICHO:
                                Image = PokéLAB.Recursos.Imágenes_en.bicho;
                                break;
                            case EnumTipos.FANTASMA:
                                Image = PokéLAB.Recursos.Imágenes_en.fantasma;
                                break;
                            case EnumTipos.ACERO:
                                Image = PokéLAB.Recursos.Imágenes_en.acero;
                                break;
                            case EnumTipos.FUEGO:
                                Image = PokéLAB.Recursos.Imágenes_en.fuego;
                                break;
                            case EnumTipos.AGUA:
                                Image = PokéLAB.Recursos.Imágenes_en.agua;
                                break;
                            case EnumTipos.PLANTA:
                                Image = PokéLAB.Recursos.Imágenes_en.planta;
                                break;
                            case EnumTipos.ELÉCTRICO:
                                Image = PokéLAB.Recursos.Imágenes_en.electrico;
                                break;
                            case EnumTipos.PSÍQUICO:
                                Image = PokéLAB.Recursos.Imágenes_en.psiquico;
                                break;
                            case EnumTipos.HIELO:
                                Image = PokéLAB.Recursos.Imágenes_en.hielo;
                                break;
                            case EnumTipos.DRAGÓN:
                                Image = PokéLAB.Recursos.Imágenes_en.dragon;
                                break;
                            case EnumTipos.SINIESTRO:
                                Image = PokéLAB.Recursos.Imágenes_en.siniestro;
                                break;
                        }
                        break;
                    // Any language other than INGLÉS lands here and uses the Imágenes resource
                    // set.
                    default:
                        // Same case list as the English branch; both lists need the same entries,
                        // or a type missing from one of them keeps showing the previous image in
                        // that language.
                        switch (value)
                        {
                            case EnumTipos.NORMAL:
                                Image = PokéLAB.Recursos.Imágenes.normal;
                                break;
                            case EnumTipos.LUCHA:
                                Image = PokéLAB.Recursos.Imágenes.lucha;
                                break;
                            case EnumTipos.VOLADOR:
                                Image = PokéLAB.Recursos.Imágenes.volador;
                                break;
                            case EnumTipos.VENENO:
                                Image = PokéLAB.Recursos.Imágenes.veneno;
                                break;
                            case EnumTipos.TIERRA:
                                Image = PokéLAB.Recursos.Imágenes.tierra;
                                break;
                            case EnumTipos.ROCA:
                                Image = PokéLAB.Recursos.Imágenes.roca;
                                break;
                            case EnumTipos.BICHO:
                                Image = PokéLAB.Recursos.Imágenes.bicho;
                                break;
                            case EnumTipos.FANTASMA:
                                Image = PokéLAB.Recursos.Imágenes.fantasma;
                                break;
                            case EnumTipos.ACERO:
                                Image = PokéLAB.Recursos.Imágenes.acero;
                                break;
                            case EnumTipos.FUEGO:
                                Image = PokéLAB.Recursos.Imágenes.fuego;
                                break;
                            case EnumTipos.AGUA:
                                Image = PokéLAB.Recursos.Imágenes.agua;
                                break;
                            case EnumTipos.PLANTA:
                                Image = PokéLAB.Recursos.Imágenes.planta;
                                break;
                            case EnumTipos.ELÉCTRICO:
                                Image = PokéLAB.Recursos.Imágenes.electrico;
                                break;
                            case EnumTipos.PSÍQUICO:
                                Image = PokéLAB.Recursos.Imágenes.psiquico;
                                break;
                            case EnumTipos.HIELO:
                                Image = PokéLAB.Recursos.Imágenes.hielo;
                                break;
                            case EnumTipos.DRAGÓN:
                                Image = PokéLAB.Recursos.Imágenes.dragon;
                                break;
                            case EnumTipos.SINIESTRO:
                                Image = PokéLAB.Recursos.Imágenes.siniestro;
                                break;
                        }
                        break;
                }
            }
        }
        /// <summary>
        /// Builds a badge that shows the NORMAL image in the language configured at construction
        /// time.
        /// </summary>
        public ITipo()
        {
            // Necesario para admitir el Diseñador de formularios de aplicaciones para Windows
            InitializeComponent();
            // Goes through the setter rather than the field so that Image is actually filled;
            // writing _Tipo directly would leave the box without a picture.
            Tipo = EnumTipos.NORMAL;
        }
        #region Component Designer generated code
        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // ITipo
            // 
            this.MaximumSize = new System.Drawing.Size(32, 14);
            this.MinimumSize = new System.Drawing.Size(32, 14);
            this.Size = new System.Drawing.Size(32, 14);
            this.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
