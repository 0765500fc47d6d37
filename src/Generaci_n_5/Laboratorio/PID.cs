namespace PokéLAB.Generación_5.Laboratorio {

    /// <summary>
    /// Proporciona herramientas para gestionar la PID de los Pokémon.
    /// </summary>
    /// 
    /// <remarks>
    /// 
    /// ## Modo de uso
    /// 
    /// * Método [GenerarPID](../490 - Laboratorio/PID/GenerarPID_Int32_Byte_Int32_Int32_UShort_UShort.md):
    /// es el método principal de esta clase. A partir de unos parámetros como el sexo, habilidad, etc del Pokémon
    /// tratará de conseguir una PID tan aproximada como sea posible a los parámetros recibidos.
    /// 
    /// * ## Otros métodos útiles
    /// 
    /// * **CumpleRelaciónPID_ID_SID**: Permite saber si una PID cumple o no con la relación PID-ID-SID.
    /// 
    /// * **EsBrillante**: Permite saber si una PID hace a un Pokémon brillante o no,
    /// respectivamente true si es brillante y false si no.
    /// 
    /// * **EsHembra**: Permite saber si la PID dada hace a un Pokémon hembra o no,
    /// respectivamente true si es hembra y false si no.
    /// (teniendo en cuenta la probabilidad de macho de su especie)
    /// 
    /// * **EsMacho**: Permite saber si la PID dada hace a un Pokémon macho o no,
    /// respectivamente true si es macho y false si no.
    /// (teniendo en cuenta la probabilidad de macho de su especie)
    /// 
    /// * **EvoluciónWurmple**: Devuelve true si la PID indica que de Wurmple saldrá
    /// un Silcoon y false si es un Cascoon.
    /// 
    /// * **SexoNumérico**: Devuelve un byte el cual indica el sexo, pero tan solo conviene
    /// que se use para la generación de los Pokémon enteros. Por tanto se recomienda
    /// en su lugar usar EsMacho o EsHembra.
    /// 
    /// * **TieneHabilidad\_1**: Devuelve true si el Pokémon cuyo pid se recibe
    /// tiene la primera habilidad de su especie y false si no.
    /// 
    /// * **TieneHabilidad\_2**: Devuelve true si el Pokémon cuyo pid se recibe
    /// tiene la segunda habilidad de su especie y false si no.
    ///
    /// </remarks>
    public class PID {

        #region Constantes

        /// <summary>
        /// Indica la primera habilidad de la especie del Pokémon.
        /// </summary>
        public const int HABILIDAD1 = 1;

        /// <summary>
        /// Indica la segunda habilidad de la especie del Pokémon.
        /// </summary>
        public const int HABILIDAD2 = 2;

        /// <summary>
        /// Indica el sexo masculino del Pokémon.
        /// </summary>
        public const int SEXO_MACHO = 0;

        /// <summary>
        /// Indica el sexo femenino del Pokémon.
        /// </summary>
        public const int SEXO_HEMBRA = 1;

        /// <summary>
        /// Indica que el Pokémon tiene el factor brillante.
        /// </summary>
        public const int BRILLANTE = 1;

        /// <summary>
        /// Indica que el Wurmple evolucionará a Cascoon
        /// </summary>
        public const int EVOLUCIÓN_WURMPLE_CASCOON = 0;

        /// <summary>
        /// Indica que el Wurmple evolucionará a Silcoon
        /// </summary>
        public const int EVOLUCIÓN_WURMPLE_SILCOON = 1;
        #endregion

        #region Métodos estáticos

        /// <summary>
        /// Indica si el Pokémon respecto a su PID posee la primera habilidad de su especie.
        /// </summary>
        /// <param name="pid">PID del Pokémon que se evalúa.</param>
        /// <returns>True si el Pokémon posee la primera habilidad y false si es la segunda.</returns>
        public static bool TieneHabilidad_1(uint pid) {
            // Only bit 16, the low bit of the upper half, matters. For example, 0x00010000 is odd
            // there and gives the second ability.
            return ((((pid >> 16) % 2) == 0));
        }

        /// <summary>
        /// Indica si un Pokémon posee la segunda habilidad de su especie con la PID indicada.
        /// </summary>
        /// <param name="pid">PID del Pokémon que se evalúa.</param>
        /// <returns>True si el Pokémon posee la segunda habilidad, y false si es de la primera.</returns>
        public static bool TieneHabilidad_2(uint pid) {
            return !TieneHabilidad_1(pid);
        }

        /// <summary>
        /// Reescala el último byte de la PID indicada para entregar el sexo del Pokémon.
        /// </summary>
        /// <param name="pid">PID del Pokémon que se evalúa.</param>
        /// <returns>Byte que indica el sexo del Pokémon.</returns>
        public static byte SexoNumérico(uint pid) {
            // The low byte, from 0 to 255, is compared against the species threshold.
            return (byte)(pid & 0xFF);
        }

        /// <summary>
        /// Indica si el Pokémon es de sexo macho.
        /// </summary>
        /// <param name="pid">PID del Pokémon que se evalúa.</param>
        /// <param name="probabilidadMacho">Probabilidad de macho de la especie del Pokémon, recuerda que es un valor desde 0 hasta 254, 
        /// este valor se puede obtener de LAboratorioC3#.Especie.ProbabilidadMacho</param>
        /// <returns>True  si el Pokémon respecto a su PID es de sexo macho y false si es hembra.</returns>
        public static bool EsMacho(uint pid, byte probabilidadMacho) {
            // A byte at or above the threshold is male. With a threshold of 0 every PID is male
            // and EsHembra never holds. For example, with a threshold of 127, byte 126 gives
            // female.
            return SexoNumérico(pid) >= probabilidadMacho;
        }

        /// <summary>
        /// Indica si el Pokémon es de sexo hembra.
        /// </summary>
        /// <param name="pid">PID del Pokémon que se evalúa.</param>
        /// <param name="probabilidadMacho">Probabilidad de macho de la especie del Pokémon, recuerda que es un valor desde 0 hasta 254, 
        /// este valor se puede obtener de LAboratorioC3#.Especie.ProbabilidadMacho</param>
        /// <returns>True si el Pokémon respecto a su PID es de sexo hembra y false si es macho.</returns>
        public static bool EsHembra(uint pid, byte probabilidadMacho) {
            return SexoNumérico(pid) < probabilidadMacho;
        }

        /// <summary>
        /// Indica si el Pokémon respecto a su PID y sus entrenadores originales se mostrará brillante.
        /// </summary>
        /// <param name="pid">PID del Pokémon que se evalúa.</param>
        /// <param name="EOID">El EOID del entrenador original, recuerda que debe ser menor a 65536</param>
        /// <param name="EOSID">El EOSID del entrenador original, recuerda que debe ser menor a 65536</param>
        /// <returns>True si el Pokémon  es brillante y false si no.</returns>
        public static bool EsBrillante(uint pid, ushort EOID, ushort EOSID) {
            // The two IDs and the two 16-bit halves of the PID are XORed together, and the result
            // is shiny when it is below 8. For example, EOID 0x1234, EOSID 0 and PID 0x12340005
            // give 0x0005, which is shiny.
            return ((EOID ^ EOSID ^ ((pid >> 16) ^ (pid & 0xFFFF))) < 8);
        }

        /// <summary>
        /// Indica si el Wurmple respecto a su PID evolucionára a Cascoon o Silcoon.
        /// </summary>
        /// <param name="pid">PID del Pokémon que se evalúa.</param>
        /// <returns>True si evolucionará a Silcoon y false si a Cascoon.</returns>
        public static bool EvoluciónWurmple(uint pid) {
            // The upper half modulo 10 from 0 to 4 means Silcoon and from 5 to 9 means Cascoon.
            // For example, 0x00070000 gives 7, which is Cascoon.
            return (((pid >> 16) % 10) < 5);
        }

        /// <summary>
        /// Indica si una PID cumple correctamente la relación PID-ID-SID, normalmente se generan
        /// correctamente pero pueden llegar a generarse mal, más información:
        /// http://bulbapedia.bulbagarden.net/wiki/Personality_value#Shininess
        /// </summary>
        /// <param name="pid">PID del Pokémon que se evalúa.</param>
        /// <param name="EOID">El EOID del entrenador original, recuerda que debe ser menor a 65536</param>
        /// <param name="EOSID">El EOSID del entrenador original, recuerda que debe ser menor a 65536</param>
        /// <returns>True si la PID cumple correctamente la relación PID-ID-SID o false si no.</returns>
        public static bool CumpleRelaciónPID_ID_SID(uint pid, ushort EOID, ushort EOSID) {
            // The low bits of both IDs, bit 31 of the PID and bit 0 of the PID must XOR to 0. For
            // example, EOID 1, EOSID 0 and PID 0x00000001 pass, while PID 0x80000001 fails.
            return ((EOID & 1) ^ (EOSID & 1) ^ ((pid >> 31) & 1) ^ (pid & 1)) == 0 ;
        }
        #endregion

        #region Métodos privados
        /// <summary>
        /// Any value other than HABILIDAD1 or HABILIDAD2 accepts every PID.
        /// </summary>
        private static bool CumpleHabilidad(uint pid, int habilidad) {
            switch (habilidad) {
                case PID.HABILIDAD1:
                    return TieneHabilidad_1(pid);
                case PID.HABILIDAD2:
                    return TieneHabilidad_2(pid);
                default:
                    return true;
            }
        }
        /// <summary>
        /// Any value other than SEXO_MACHO or SEXO_HEMBRA accepts every PID.
        /// </summary>
        private static bool CumpleSexo(uint pid, int sexo, byte probabilidadMacho) {
            switch (sexo) {
                case PID.SEXO_MACHO:
                    return EsMacho(pid, probabilidadMacho);
                case PID.SEXO_HEMBRA:
                    return EsHembra(pid, probabilidadMacho);
                default:
                    return true;
            }
        }
        /// <summary>
        /// 0 asks for a non-shiny PID, 1 asks for a shiny one, and any other value accepts every
        /// PID.
        /// </summary>
        private static bool CumpleBrillante(uint pid, int brillante, ushort EOID, ushort EOSID) {
            switch (brillante) {
                case 0:
                    return !EsBrillante(pid, EOID, EOSID);
                case BRILLANTE:
                    return EsBrillante(pid, EOID, EOSID);
                default:
                    return true;
            }
        }
        /// <summary>
        /// Any value other than the two Wurmple constants accepts every PID.
        /// </summary>
        private static bool CumpleEvoluciónWurmple(uint pid, int evoluciónWurmple) {
            switch (evoluciónWurmple) { 
                case EVOLUCIÓN_WURMPLE_CASCOON:
                    return !EvoluciónWurmple(pid);
                case EVOLUCIÓN_WURMPLE_SILCOON:
                    return EvoluciónWurmple(pid);
                default:
                    return true;
            }
        }
        #endregion

        #region Métodos de generación

        private static System.Random random = new System.Random();

        /// <summary>
        /// Busca cual sería una PID que se aproxime lo más posible a todos los parámetros de los que dispone.
        /// </summary>
        /// <param name="sexo">Sexo del Pokémon que se genera,se usan las constantes de esta clase.</param>
        /// <param name="probabilidadMacho">Probabilidad de macho de la especie del Pokémon, recuerda que es un valor desde 0 hasta 254, 
        /// este valor se puede obtener de LAboratorioC3#.Especie.ProbabilidadMacho</param>
        /// <param name="habilidad">Habilidad del Pokémon, la hablidad Oculta siempre será la segunda de la especie que se genera, 
        /// se usan las constantes de esta clase.</param>
        /// <param name="brillante">Si el Pokémon generado será brillante o no, se usan las constantes de esta clase.</param>
        /// <param name="evoWurmple">Si el Wurmple, en caso de que la especie del Pokémon que se genera sea este, se convertirá en 
        /// Silcoon o en Cascoon, se usan las constantes de esta clase.</param>
        /// <param name="eoid">El EOID del entrenador original, recuerda que debe ser menor a 65536</param>
        /// <param name="eosid">El EOSID del entrenador original, recuerda que debe ser menor a 65536</param>
        /// <returns>Por lo general devuelve una PID que se aproxima a todos los valores indicados pero puede llegar a devolver una PID que no
        /// cumpla ni con uno de los valores indicados si no es posible conseguirlos, esto sucede por lo general con las formas raras de ciertos Pokémon ya que
        /// estas suelen equivaler a una determinada PID y además cargan con un sexo y habilidad concretos.</returns>
        public static uint GenerarPID(int sexo, byte probabilidadMacho, int habilidad, int brillante, int evoWurmple, ushort eoid, ushort eosid) {
            // One Random shared by every call, so calls within the same clock tick still start at
            // different points.
            // Next() gives 0 to int.MaxValue. The shift drops the high bits, for example
            // 0x12345678 << 16 gives 0x56780000, and the second Next() is added on top, so the
            // start is an arbitrary point in the range.
            uint inicio = (uint)random.Next();
            inicio = inicio << 16;
            inicio = inicio + (uint)random.Next();
            // Starting one past inicio keeps the loop condition from ending the search before the
            // first test.
            uint actual = inicio + 1;
            // Walks every 32-bit value once, wrapping past 0xFFFFFFFF to 0, and stops at the first
            // value that passes every check. If none passes, it stops on inicio itself, which is
            // returned without having been tested.
            while (actual != inicio && !(
                CumpleHabilidad(actual, habilidad)
                && CumpleSexo(actual, sexo, probabilidadMacho)
                && CumpleEvoluciónWurmple(actual, evoWurmple)
                && CumpleBrillante(actual, brillante, eoid, eosid)
                && CumpleRelaciónPID_ID_SID(actual, eoid, eosid))) {
                // The increment wraps from 0xFFFFFFFF to 0 in the default unchecked context, so
                // the walk runs through the whole range.
                actual = (actual + 1) & 0xFFFFFFFF;
            }
            return actual;
        }
        #endregion
    }
}
