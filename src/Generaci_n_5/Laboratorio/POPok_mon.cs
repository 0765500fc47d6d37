/*
 * Holds one team-file Pokémon and converts it to and from a Pkm. ExportarAPkm and ImportarDePkm
 * map the fields one by one and reorder stat positions 3 to 5 in opposite directions, so a round
 * trip keeps the IV and EV order. ToStringDetalle builds the short text that PO's summary uses for
 * each slot.
 */
namespace PokéLAB.Generación_5.Laboratorio
{
    public class POPokémon
    {
        private uint _Número;
        private byte _Forma;
        private byte _Habilidad;
        private uint _Objeto;
        private bool _Brillante;
        private byte _Nivel;
        private byte _Felicidad;
        private EnumNaturalezas _Naturaleza;
        private string _Mote = "";
        private bool _SexoMacho = true;
        private uint[] _Movimientos = new uint[Pkm.NÚMERO_MOVIMIENTOS];
        /// <summary>
        /// ExportarAPkm and ImportarDePkm index position 5 of these arrays, so Stats.NUM_STATS must
        /// be at least six.
        /// </summary>
        private byte[] _IVs = new byte[Stats.NUM_STATS];
        private byte[] _EVs = new byte[Stats.NUM_STATS];

        public uint Número { set { _Número = value; } get { return _Número; } }
        public byte Forma { set { _Forma = value; } get { return _Forma; } }
        public byte Habilidad { set { _Habilidad = value; } get { return _Habilidad; } }
        public uint Objeto { set { _Objeto = value; } get { return _Objeto; } }
        public bool Brillante { set { _Brillante = value; } get { return _Brillante; } }
        public string Mote { set { _Mote = value; } get { return _Mote; } }
        public byte Nivel { set { _Nivel = value; } get { return _Nivel; } }
        public byte Felicidad { set { _Felicidad = value; } get { return _Felicidad; } }
        public EnumNaturalezas Naturaleza { set { _Naturaleza = value; } get { return _Naturaleza; } }
        public bool SexoMacho { set { _SexoMacho = value; } get { return _SexoMacho; } }
        public uint[] Movimientos { get { return _Movimientos; } }
        public byte[] IVs { get { return _IVs; } }
        public byte[] EVs { get { return _EVs; } }

        public POPokémon()
        {
        }

        public Pkm ExportarAPkm()
        {
            Pkm p = new Pkm();

            p.Pokémon = this._Número;
            p.Habilidad = this._Habilidad;
            p.Forma = this._Forma;
            p.Hembra = !this._SexoMacho;
            p.Mote = this._Mote;
            // If the Pkm rejects the level with any exception, its experience is set to 0 instead,
            // and the export goes on.
            try
            {
                p.Nivel = this._Nivel;
            }
            catch
            {
                p.Experiencia = 0;
            }

            // The two branches differ only in IDEntrenador, and Brillante reaches the Pkm only
            // through these values.
            if (!this._Brillante)
            {
                p.IDEntrenador = 0xffff; p.IDSecretoEntrenador = 0x0000; p.PID = 0x00;
            }
            else
            {
                p.IDEntrenador = 0x0000; p.PID = 0x00; p.IDSecretoEntrenador = 0x0000;
            }

            p.Felicidad = this._Felicidad;
            // The move numbers are copied into the Pkm's record.
            p.Movimientos = this._Movimientos;
            p.Naturaleza = this._Naturaleza;
            p.Objeto = this._Objeto;

            // The array is cloned first so that reordering leaves _IVs unchanged. Positions 3, 4
            // and 5 take the values from 5, 3 and 4, so IVs 1,2,3,4,5,6 become 1,2,3,6,4,5.
            byte[] aux = (byte[])_IVs.Clone();
            aux[3] = _IVs[5];
            aux[4] = _IVs[3];
            aux[5] = _IVs[4];
            p.IVs = aux;

            aux = (byte[])this._EVs.Clone();
            aux[3] = _EVs[5];
            aux[4] = _EVs[3];
            aux[5] = _EVs[4];
            p.EVs = aux;

            return p;
        }

        /// <summary>
        /// Inverse of ExportarAPkm. It rotates positions 3 to 5 back, so a,b,c,f,d,e becomes
        /// a,b,c,d,e,f again.
        /// </summary>
        public void ImportarDePkm(Pkm p)
        {
            this._Número = p.Pokémon;
            this._Habilidad = p.Habilidad;
            this._Forma = p.Forma;
            this._SexoMacho = !p.Hembra;
            this._Mote = p.Mote;

            // If reading the level throws, the level falls back to 1.
            try
            {
                this._Nivel = p.Nivel;
            }
            catch
            {
                this._Nivel = 1;
            }

            this._Felicidad = p.Felicidad;
            // The Pkm gives a copy of its moves.
            this._Movimientos = p.Movimientos;
            this._Naturaleza = p.Naturaleza;
            this._Objeto = p.Objeto;

            byte temp = 0;
            byte[] aux = (byte[])p.IVs.Clone();
            temp = aux[3];
            aux[3] = aux[4];
            aux[4] = aux[5];
            aux[5] = temp;
            this._IVs = aux;

            aux = (byte[])p.EVs.Clone();
            temp = aux[3];
            aux[3] = aux[4];
            aux[4] = aux[5];
            aux[5] = temp;
            this._EVs = aux;

            // Shininess comes from the Pkm's own flag, not from the IDs that ExportarAPkm set.
            _Brillante = p.EsBrillante;
        }

        public override string ToString()
        {
            return _Mote;
        }

        public string ToStringDetalle()
        {
            // The number is padded to three digits, so 25 shows as "#025", and numbers with four
            // or more digits are not cut. The species name follows the nickname in brackets with
            // no space between them.
            string str = "#" + _Número.ToString().PadLeft(3, '0') + " " + _Mote + "(" + Pokédex.Get(Pkm.PkmMásFormaToPokédex(_Número, _Forma)).Nombre + ")";

            // Item 0 and any value outside 1 to 626 are left out of the text.
            if (_Objeto >= 1 && _Objeto <= 626)
            {
                str += "\r\nObjeto: " + Objetodex.Get(_Objeto);
            }

            // An enum value with no named member prints as its number.
            str += "\r\nNaturaleza: " + _Naturaleza.ToString().ToLower();

            return str;
        }
    }
}
