namespace PokéLAB.Generación_5 {
    /// <summary>
    /// Movimiento que enseña una MT o una MO
    /// </summary>
    public class MovimientoMTMO {
        /// <summary>
        /// Movimientos de las máquinas por índice: MT01 a MT95 y después MO01 a MO06
        /// </summary>
        private static readonly uint[] MOVIMIENTOS = new uint[] {
            468, 337, 473, 347,  46,  92, 258, 339, 474, 237, 241, 269,  58,  59,  63, 113, 182, 240, 477, 219,
            218,  76, 479,  85,  87,  89, 216,  91,  94, 247, 280, 104, 115, 482,  53, 188, 201, 126, 317, 332,
            259, 263, 488, 156, 213, 168, 490, 496, 497, 315, 502, 411, 412, 206, 503, 374, 451, 507, 510, 511,
            261, 512, 373, 153, 421, 371, 514, 416, 397, 148, 444, 521,  86, 360,  14, 522, 244, 523, 524, 157,
            404, 525, 526, 398, 138, 447, 207, 365, 369, 164, 430, 433, 528, 249, 555,
             15,  19,  57,  70, 127, 291
        };

        private byte _Índice;

        /// <summary>
        /// Movimiento que enseña la máquina
        /// </summary>
        public Movimiento Movimiento {
            get { return Movedex.Get(MOVIMIENTOS[_Índice]); }
        }

        /// <summary>
        /// Crea la MT o MO del índice indicado (0 es la MT01 y 95 la MO01)
        /// </summary>
        public MovimientoMTMO(byte índice) {
            _Índice = índice;
        }
    }
}
