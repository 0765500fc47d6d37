using System;

namespace PokéLAB.Generación_5 {
    /*
     * Evolución pokémon:
     * 
     * El bloque de evoluciones está compuesto de 7 estructuras de 6 bytes, una por cada posible evolución del pokémon:
     * 
     *            +0           +1           +2           +3           +4           +5
     *   Estr  ||        id_evol_mét        |          Detalle          |          Pokémon          |
     * 
     * El bloque tiene 44 bytes de longitud.
     * 
     */

    /// <summary>
    /// Bloque que representa las líneas de posible evolución de un Pokémon
    /// </summary>
    public class Evoluciones {
        public const byte TAMAÑO_BLOQUE = 44;                   // 44 bytes
        public const byte NÚMERO_EVOLUCIONES = 7;

        private Evolución[] _Evoluciones;

        /// <summary>
        /// Devuelve la evolución en la posición indicada
        /// </summary>
        public Evolución Get(int index) {
            if (index >= NÚMERO_EVOLUCIONES || index < 0)
                throw new Exception("El índice " + index.ToString() + " se sale del rango para el número de evoluciones");

            return _Evoluciones[index];
        }

        #region Indexador
        public Evolución this[int index] {
            get {
                if (index >= NÚMERO_EVOLUCIONES || index < 0)
                    throw new Exception("El índice " + index.ToString() + " se sale del rango para el número de evoluciones");

                return _Evoluciones[index];
            }
            set {
                if (index >= NÚMERO_EVOLUCIONES || index < 0)
                    throw new Exception("El índice " + index.ToString() + " se sale del rango para el número de evoluciones");

                _Evoluciones[index] = value;

            }
        }
        #endregion

        /// <summary>
        /// Carga la información sobre la línea de evoluciones de un bloque de datos
        /// </summary>
        public Evoluciones(byte[] datos) {
            _Evoluciones = new Evolución[NÚMERO_EVOLUCIONES];

            byte[] datosEvolución = null;

            // Cargar las estructuras del bloque de datos en las evoluciones correspondientes
            for (byte I = 0; I < NÚMERO_EVOLUCIONES; I++) { 
                // Copiar los 6 bytes de datos en la estructura
                datosEvolución = new byte[Evolución.TAMAÑO_BLOQUE];
                Array.Copy(datos, I * Evolución.TAMAÑO_BLOQUE, datosEvolución, 0, Evolución.TAMAÑO_BLOQUE);
                // Each entry gets its own copy, so edits made through Evolución do not change
                // datos.
                _Evoluciones[I] = new Evolución(datosEvolución);
                
            }

        }

    }
}
