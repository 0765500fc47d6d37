namespace PokéLAB.Generación_5 {
    /// <summary>
    /// Asociación de nivel, movimiento
    /// </summary>
    public class MovimientoNivel {
        /// <summary>
        /// All bits set; marks the end of each level-move list in the movimientos_nivel resource.
        /// </summary>
        public const uint SEPARADOR = 0xFFFFFFFF;
        public const byte OFFSET_MOVIMIENTO = 0;
        public const byte OFFSET_NIVEL = 2;

        private byte _Nivel = 1;
        private uint _Movimiento;

        /// <summary>
        /// Nivel en el que se aprende un movimiento
        /// </summary>
        public byte Nivel {
            get { return _Nivel; }
            set { _Nivel = value; }
        }

        /// <summary>
        /// Número del movimiento que se aprende
        /// </summary>
        public Movimiento Movimiento {
            get { return Generación_5.Movedex.Get(_Movimiento); }
            // Only the number is stored; the getter looks the move up again on every read.
            set { _Movimiento = value.Número; }
        }

        public MovimientoNivel(byte nivel, uint movimiento) {
            _Nivel = nivel;
            _Movimiento = movimiento;
        }
        public override string ToString() {
            return this.Nivel.ToString() + " => " + this.Movimiento.Nombre;
        }
    }
}
