using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace PokéLAB.Generación_5 {
    /// <summary>
    /// Clase que representa un Pokémon a partir de la información en un bloque de datos de la ROM
    /// </summary>
    public class Pokémon {
        /// <summary>
        /// Set from outside this class; stays null until something assigns it, so callers of
        /// PreEvolución must handle null.
        /// </summary>
        internal Pokémon _PreEvolución;

        public Pokémon PreEvolución {
            get { return _PreEvolución; }
        }

        #region Constantes
        // Tamaño bloque
        public const byte TAMAÑO_BLOQUE = 60;

        // Offsets en bloque de datos
        public const byte OFFSET_STATS = 0;
        /// <summary>
        /// Six base stats, one byte each, in the order of the Stats index constants (PS, ataque,
        /// defensa, velocidad, ataque especial, defensa especial).
        /// </summary>
        public const byte TAMAÑO_BLOQUE_STATS = 6;

        public const byte OFFSET_TIPOS = 6;
        public const byte TAMAÑO_BLOQUE_TIPOS = 2;

        public const byte OFFSET_RAREZA = 8;

        public const byte OFFSET_EVOLUCIÓN = 9;

        /// <summary>
        /// Two bytes holding six 2-bit effort values, lowest bits first; see the EV getter.
        /// </summary>
        public const byte OFFSET_EV = 10;
        public const byte TAMAÑO_BLOQUE_EV = 2;

        /// <summary>
        /// Three held-item slots of two little-endian bytes each, hence a size of 6.
        /// </summary>
        public const byte OFFSET_OBJETOS = 12;
        public const byte TAMAÑO_BLOQUE_OBJETOS = 6;

        public const byte OFFSET_SEXO = 18;

        public const byte OFFSET_PASOS_HUEVO = 19;

        public const byte OFFSET_FELICIDAD = 20;

        public const byte OFFSET_CRECIMIENTO = 21;

        public const byte OFFSET_GRUPOS_HUEVO = 22;
        public const byte TAMAÑO_BLOQUE_GRUPOS_HUEVO = 2;

        /// <summary>
        /// Only the first three bytes are read as ability numbers although the block is declared as
        /// six bytes.
        /// </summary>
        public const byte OFFSET_HABILIDADES = 24;
        public const byte MÁX_HABILIDADES = 3;
        public const byte TAMAÑO_BLOQUE_HABILIDADES = 6;

        public const byte OFFSET_NÚMERO_DE_FORMAS = 32;

        public const byte OFFSET_COLOR = 33;

        public const byte OFFSET_EXPERIENCIA = 34;

        public const byte OFFSET_ALTURA = 36;

        public const byte OFFSET_PESO = 38;

        /// <summary>
        /// Thirteen bytes give 104 bits, of which only the first NÚMERO_MTMO (101) are read as
        /// compatibility flags.
        /// </summary>
        public const byte OFFSET_MTMO = 40;
        public const byte TAMAÑO_BLOQUE_MTMO = 13;

        /// <summary>
        /// One byte of tutor flags; only its seven low bits are read in CargarMovimientosTutor.
        /// </summary>
        public const byte OFFSET_TUTOR = 56;
        #endregion

        #region Propiedades
        /// <summary>
        /// Altura del Pokémon en decímetros
        /// </summary>
        public uint Altura {
            // Little-endian 16-bit field: bytes 0x2C 0x01 give 300.
            get { return _Datos[OFFSET_ALTURA] + ((uint)_Datos[OFFSET_ALTURA + 1]<<8); }
            set {
                _Datos[OFFSET_ALTURA]   = (byte)(value & 0xFF);
                _Datos[OFFSET_ALTURA+1] = (byte)(value >> 8);
            }
        }

        /// <summary>
        /// Peso del Pokémon en decígramos
        /// </summary>
        public uint Peso {
            get { return _Datos[OFFSET_PESO] + ((uint)_Datos[OFFSET_PESO+1]<<8); }
            set {
                _Datos[OFFSET_PESO]     = (byte)(value & 0xFF);
                _Datos[OFFSET_PESO + 1] = (byte)(value >> 8);
            }
        }

        /// <summary>
        /// Nombre de la especie del Pokémon (en el idioma preseleccionado en configuración)
        /// </summary>
        public string Especie {
            // The configured language value indexes a two-element array, so it must be 0 or 1 or
            // this throws.
            get { return _Especies[(byte) PropiedadesAplicación.Configuración.IdiomaPokémonDescripciones]; }
        }

        /// <summary>
        /// Todos los nombres de especie del Pokémon en todos los idiomas
        /// </summary>
        public string[] Especies {
            get { return _Especies; }
        }

        protected string _Nombre = "";
        protected string[] _Especies = new string[PropiedadesAplicación.NumIdiomas];

        /// <summary>
        /// Número de pasos que lleva el Pokémon como huevo
        /// </summary>
        public byte PasosHuevo {
            get { return _Datos[OFFSET_PASOS_HUEVO]; }
            set { _Datos[OFFSET_PASOS_HUEVO] = value; }
        }

        /// <summary>
        /// Nivel de felicidad del Pokémon
        /// </summary>
        public byte Felicidad {
            get { return _Datos[OFFSET_FELICIDAD]; }
            set { _Datos[OFFSET_FELICIDAD] = value; }
        }

        /// <summary>
        /// Grupos de huevo a los que pertenece el Pokémon
        /// </summary>
        public EnumGruposHuevo[] GruposHuevo {
            get {
                // Returns a fresh array, so writing to it does not change the record.
                EnumGruposHuevo[] grupos = new EnumGruposHuevo[TAMAÑO_BLOQUE_GRUPOS_HUEVO];
                grupos[0] = (EnumGruposHuevo)_Datos[OFFSET_GRUPOS_HUEVO];
                grupos[1] = (EnumGruposHuevo)_Datos[OFFSET_GRUPOS_HUEVO + 1]; 
                return grupos;
            }
        }
    
        /// <summary>
        /// Número que identifica a este Pokémon en la Pokédex
        /// </summary>
        public uint Número {
            get { return _Número; }
            set { _Número = value; }
        }

        /// <summary>
        /// Estadística base de las que se calculan las distintas stats
        /// </summary>
        public byte[] Stats {
            get {
                byte[] s = new byte[TAMAÑO_BLOQUE_STATS];
                // Copy, not a view: edits to the returned array are lost unless assigned back
                // through the setter.
                Array.Copy(_Datos, OFFSET_STATS, s, 0, TAMAÑO_BLOQUE_STATS);
                return s;
            }
			set {
				// The setter copies the values into the record, so the caller's array can be
				// reused afterwards.
				if (value == null || value.Length != TAMAÑO_BLOQUE_STATS) throw new Exception("Tamaño de bloque de Stats incorrecto");
				else Array.Copy(value, 0, _Datos, OFFSET_STATS, TAMAÑO_BLOQUE_STATS);
			}
        }

        /// <summary>
        /// Tipos de movimiento según su elemento del Pokémon
        /// </summary>
        public EnumTipos[] Tipos {
            get {
                EnumTipos[] t = new EnumTipos[TAMAÑO_BLOQUE_TIPOS];
                for (byte I = 0; I < TAMAÑO_BLOQUE_TIPOS; I++) {
                    t[I] = (EnumTipos)_Datos[OFFSET_TIPOS + I];
                }
                return t;
            }
			set {
				if (value == null || value.Length != TAMAÑO_BLOQUE_TIPOS) throw new Exception("Tamaño de bloque de Tipos incorrecto");
				else Array.Copy(value, 0, _Datos, OFFSET_TIPOS, TAMAÑO_BLOQUE_TIPOS);
			}
        }

        /// <summary>
        /// Objetos equipables por el Pokémon
        /// </summary>
        public uint[] Objetos {
            get {
                uint[] objetos = new uint[3];
                for (byte I = 0; I < 3; I++) {
                    objetos[I] = _Datos[OFFSET_OBJETOS + 2 * I] + (uint)(_Datos[OFFSET_OBJETOS + 2 * I + 1] << 8);
                }
                return objetos;
            }
        }

        /// <summary>
        /// Rareza de captura del Pokémon en salvaje
        /// </summary>
        public byte Rareza {
            get { return _Datos[OFFSET_RAREZA]; }
            set { _Datos[OFFSET_RAREZA] = value; }
        }

        /// <summary>
        /// Crecimiento enumerado del Pokémon
        /// </summary>
        public EnumCrecimientos Crecimiento {
            get { return (EnumCrecimientos)_Datos[OFFSET_CRECIMIENTO]; }
            set { _Datos[OFFSET_CRECIMIENTO] = (byte) value; }
        }

        /// <summary>
        /// Color enumerado con el color de la Pokédex del Pokémon
        /// </summary>
        public EnumColores Color {
            // Only the low four bits are the colour; the setter keeps the upper four bits.
            get { return (EnumColores)(_Datos[OFFSET_COLOR] & 0x0F); }
            set { _Datos[OFFSET_COLOR] = (byte) ((_Datos[OFFSET_COLOR] & 0xF0) | ((byte) value & 0x0F)); }
        }

        /// <summary>
        /// Número de formas del Pokémon
        /// </summary>
        public byte NúmeroDeFormas {
            get { return _Datos[OFFSET_NÚMERO_DE_FORMAS]; }
            set { _Datos[OFFSET_NÚMERO_DE_FORMAS] = value; }
        }

        /// <summary>
        /// Nombres de las formas del Pokémon
        /// </summary>
        public string[] Formas {
            get { return _Formas; }
            set { _Formas = value; }
        }

        /// <summary>
        /// Puntos de esfuerzo que otorga el Pokémon al derrotarlo
        /// </summary>
        public byte[] EV {
            get {
                // The array length follows the enum's member count, but only six entries are
                // filled; if the enum has more members the rest stay 0, and if it has fewer the
                // loop throws.
                byte[] ev = new byte[Enum.GetValues(typeof(EnumStatsPokémon)).Length];

                // Example: bytes 0x06 0x00 give dat = 6 = binary 0110, so ev[0] = 2 and ev[1] = 1,
                // and the rest are 0.
                uint dat = _Datos[OFFSET_EV] + (uint)(_Datos[OFFSET_EV + 1] << 8);

                for (byte I = 0; I < Generación_5.Stats.NUM_STATS; I++) {
                    // Each effort value is 2 bits, so it ranges from 0 to 3.
                    ev[I] = (byte)(dat & 0x03);
                    dat >>= 2;
                }

                return ev;
            }
        }

        /// <summary>
        /// Habilidades del Pokémon (la tercera o habilidad oculta)
        /// </summary>
        public byte[] Habilidades {
            get {
                byte[] h = new byte[MÁX_HABILIDADES];
                for (byte I = 0; I < MÁX_HABILIDADES; I++) {
                    h[I] = _Datos[OFFSET_HABILIDADES + I];
                }
                return h;
            }
        }

        /// <summary>
        /// Sexo del Pokémon (1 == hembra && 254 == macho && 255 == indefinido && resto == probabilidad en femenino)
        /// </summary>
        public byte Sexo {
            get { return _Datos[OFFSET_SEXO]; }
            set { _Datos[OFFSET_SEXO] = value; }
        }

        /// <summary>
        /// Experiencia otorgaba por el Pokémon al derrotarlo
        /// </summary>
        public ushort Experiencia {
            get { return (ushort)(_Datos[OFFSET_EXPERIENCIA] + (_Datos[OFFSET_EXPERIENCIA + 1] << 8)); }
            set { _Datos[OFFSET_EXPERIENCIA] = (byte)(value & 0xFF);
                  _Datos[OFFSET_EXPERIENCIA + 1] = (byte)(value >> 8);
            }
        }

        public string[][] DescripcionesPorIdioma {
            get { return _Descripciones; }
            set {
                // The length is checked against the version count, while the constructor builds
                // this array with one entry per language (two).
                if (value == null || value.Length != Enum.GetValues(typeof(EnumVersionesV)).Length) throw new Exception("Cantidad de descripciones incorrecta");
                else _Descripciones = value;
            }
        }

        /// <summary>
        /// Descripciones del Pokémon en el idioma seleccionado en cada versión de Pokémon
        /// </summary>
        public string[] Descripciones {
            // The outer index is the language and the inner array holds one text per version.
            get { return _Descripciones[(byte)PropiedadesAplicación.Configuración.IdiomaPokémonDescripciones]; }
        }

        /// <summary>
        /// Nombre del Pokémon en el idioma seleccionado en la configuración de la aplicación
        /// </summary>
        public string Nombre {
            get { return _Nombre; }
            set {
                _Nombre = value;
                // Form 0 always mirrors the name; this throws if the record declares zero forms.
                _Formas[0] = value; 
            }
        }
    
        /// <summary>
        /// Lista de movimientos que el Pokémon aprende por tutor
        /// </summary>
        public List<Movimiento> MovimientosTutor {
            get { return _MovimientosTutor; }
        }

        /// <summary>
        /// Lista de movimientos que el Pokémon aprende por MTMO
        /// </summary>
        public List<MovimientoMTMO> MovimientosMTMO {
            get { return _MovimientosMTMO; }
        }

        /// <summary>
        /// Lista de movimientos que el Pokémon aprende por nivel
        /// </summary>
        public List<MovimientoNivel> MovimientosNivel {
            get { return _MovimientosNivel; }
        }

        /// <summary>
        /// Lista de movimientos que el Pokémon aprende por huevo
        /// </summary>
        public List<Movimiento> MovimientosHuevo {
            get { return _MovimientosHuevo; }
        }

        /// <summary>
        /// Enumerado para la genealogía (según su número de evoluciones) del Pokémon
        /// </summary>
        public EnumTipoEvolución Genealogía {
            get { return (EnumTipoEvolución)_Datos[OFFSET_EVOLUCIÓN]; }
            set { _Datos[OFFSET_EVOLUCIÓN] = (byte) value; }
        }

        /// <summary>
        /// Miniatura del Pokémon en la Pokédex
        /// </summary>
        public Image ImagenMiniatura {
            get {
                string archivo = this.Número.ToString() + EXTENSIÓN_ANIMADA;

                Image imagen;
                try {
                    // The file is read fully into memory first, so the image file is not held open
                    // after loading.
                    imagen = Image.FromStream(new MemoryStream(File.ReadAllBytes(Pokédex.DIR + "miniaturas/" + archivo)));
                }
                catch {
                    imagen = null;
                }
                return imagen;
            }
        }

        /// <summary>
        /// Imgen del pokémon de frente en la Pokédex
        /// </summary>
        public Image ImagenFrontal {
            get {
                // The frontal image follows the animation setting, while the thumbnail always uses
                // the animated extension and the footprint always the static one.
                string archivo = this.Número.ToString() + GetExtensiónImágenes();

                Image imagen;
                try {
                    imagen = Image.FromStream(new MemoryStream(File.ReadAllBytes(Pokédex.DIR + "frente/" + archivo)));
                }
                catch {
                    imagen = null;
                }
                return imagen;
            }
        }

        /// <summary>
        /// Imgen del pokémon shiny de frente en la Pokédex
        /// </summary>
        public Image ImagenFrontalShiny {
            get {
                // Shiny files share the number, with " S" added before the extension, e.g. "25
                // S.png".
                string archivo = this.Número.ToString() + " S" + GetExtensiónImágenes();

                Image imagen;
                try {
                    imagen = Image.FromStream(new MemoryStream(File.ReadAllBytes(Pokédex.DIR + "frente/" + archivo)));
                }
                catch {
                    imagen = null;
                }
                return imagen;
            }
        }

        /// <summary>
        /// Huella del Pokémon en la Pokédex
        /// </summary>
        public Image ImagenHuella {
            get {
                string archivo = this.Número.ToString() + EXTENSIÓN_ESTÁTICA;

                Image imagen;
                try {
                    imagen = Image.FromStream(new MemoryStream(File.ReadAllBytes(Pokédex.DIR + "huellas/" + archivo)));
                }
                catch {
                    imagen = null;
                }
                return imagen;
            }
        }
        #endregion
    
        private List<MovimientoNivel> _MovimientosNivel = new List<MovimientoNivel>();
        private List<MovimientoMTMO>  _MovimientosMTMO = new List<MovimientoMTMO>();
        private List<Movimiento>      _MovimientosHuevo = new List<Movimiento>();
        private List<Movimiento>      _MovimientosTutor = new List<Movimiento>();

        protected uint _Número;
        protected byte[] _Datos;
        protected string[][] _Descripciones;

        internal Evoluciones _Evoluciones;
        public Evoluciones Evoluciones {
            get { return _Evoluciones; }
        }

        private string[] _Formas;

        #region Constructores
        /// <summary>
        /// Crea un objeto Pokémon con los datos pasados
        /// </summary>
        /// <param name="datos">Bloque de datos de longitud TAMAÑO_BLOQUE=60 bytes con los datos del Pokémon</param>
        public Pokémon(byte[] datos) {
            if (datos == null || datos.Length != TAMAÑO_BLOQUE)
                throw new Exception("Tamaño de bloque constructor de Pokémon incorrecto");

            // Stores the caller's array, not a copy, so every setter writes straight into it.
            _Datos = datos;

            // The size comes from the record's form-count byte, which must be set before this
            // line.
            _Formas = new string[this.NúmeroDeFormas];
            for (byte I = 0; I < this.NúmeroDeFormas; I++) this.Formas[I] = "";

            _Descripciones = new string[PropiedadesAplicación.NumIdiomas][];
            _Descripciones[0] = new string[Enum.GetValues(typeof(EnumVersionesV)).Length];
            _Descripciones[1] = new string[Enum.GetValues(typeof(EnumVersionesV)).Length];

            // The move lists are built once from the bytes at construction; later changes to the
            // data block do not refresh them.
            CargarMovimientosMTMO();
            CargarMovimientosTutor();
        }
        #endregion

        /// <summary>
        /// Carga los movimientos de MTMO del pokémon
        /// </summary>
        protected void CargarMovimientosMTMO() {
            bool[] compatible = new bool[NÚMERO_MTMO];

            int i = 0;
            // MTMOs
            for (i = 0; i < 12; i++) {
                for (int j = 0; j <= 7; j++) {
                    // Bit j of byte i flags machine i*8+j, least significant bit first.
                    compatible[i * 8 + j] = (((_Datos[OFFSET_MTMO + i] >> j) & 1) == 1);
                }
            }

            // Último bloque MTMOs (terminado para multiple de 8)
            i = 12;
            // The last byte holds only 101 - 96 = 5 valid bits; the upper three bits are ignored.
            for (int j = 0; j < NÚMERO_MTMO - i * 8; j++) {
                compatible[i * 8 + j] = (((_Datos[OFFSET_MTMO + i] >> j) & 1) == 1);
            }

            // Guardar movimientos MTMO
            for (byte I = 0; I < compatible.Length; I++) {
                if (compatible[I]) this.MovimientosMTMO.Add(new MovimientoMTMO(I));
            }
        }

        /// <summary>
        /// Carga los movimientos de Tutor del pokémon
        /// </summary>
        protected void CargarMovimientosTutor() {
            byte tutor = _Datos[OFFSET_TUTOR];

            // Bits are tested from lowest to highest, each mapped to a fixed move number; the
            // order of these lines sets the bit meaning.
            if ((tutor &    0x01) != 0) this.MovimientosTutor.Add(Movedex.Get(520));
            tutor >>= 1;
            if ((tutor &    0x01) != 0) this.MovimientosTutor.Add(Movedex.Get(519));
            tutor >>= 1;
            if ((tutor &    0x01) != 0) this.MovimientosTutor.Add(Movedex.Get(518));
            tutor >>= 1;
            if ((tutor &    0x01) != 0) this.MovimientosTutor.Add(Movedex.Get(338));
            tutor >>= 1;
            if ((tutor &    0x01) != 0) this.MovimientosTutor.Add(Movedex.Get(307));
            tutor >>= 1;
            if ((tutor &    0x01) != 0) this.MovimientosTutor.Add(Movedex.Get(308));
            tutor >>= 1;
            if ((tutor &    0x01) != 0) this.MovimientosTutor.Add(Movedex.Get(434));
        }

        /// <summary>
        /// Devuelve la extensión de las imágenes del Pokémon en base a la configuración establecida
        /// </summary>
        /// <returns>Extensión de las imágenes del Pokémon</returns>
        private static string GetExtensiónImágenes() {
            if (!PropiedadesAplicación.Configuración.Animaciones)
                return EXTENSIÓN_ESTÁTICA;
            else
                return EXTENSIÓN_ANIMADA;
        }

        /// <summary>
        /// Devuelve el nombre del Pokémon
        /// </summary>
        public override string ToString() {
            return this._Nombre;
        }

        /// <summary>
        /// Compara un objeto Pokémon con un objeto para ver si su número es el mismo
        /// </summary>
        /// <param name="obj">Objeto a comparar</param>
        /// <returns>true si ambos son objetos Pokémon con el mismo número y false si no</returns>
        public override bool Equals(object obj) {
            // Equality and the hash depend only on the number, so two objects with different data
            // but the same number count as equal in collections.
            if (obj == null) {
                return false;
            }
            if (this.GetType() != obj.GetType()) {
                return false;
            }
            return this._Número == ((Pokémon)obj)._Número;
        }

        /// <summary>
        /// Devuelve un código hash para el objeto Pokémon
        /// </summary>
        public override int GetHashCode() {
            return (int)_Número;
        }

        #region Constantes privadas
        // Número de MTMO del bloque de compatibilidades
        private const int NÚMERO_MTMO = 101;

        // Extensiones de las imágenes de los pokémon
        private static string EXTENSIÓN_ANIMADA = ".gif";
        private static string EXTENSIÓN_ESTÁTICA = ".png";
        #endregion
    }
}
