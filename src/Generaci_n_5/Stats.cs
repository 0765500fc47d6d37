using System;
using PokéLAB.Properties;

namespace PokéLAB.Generación_5 {
    /// <summary>
    /// Clase con las constantes y los cálculos de las estadísticas de los Pokémon
    /// </summary>
    public class Stats {
        public const byte NUM_STATS = 6;
        public const byte PS                = 0;    // Valores en el array
        public const byte ATAQUE            = 1;
        public const byte DEFENSA           = 2;
        public const byte VELOCIDAD         = 3;
        public const byte ATAQUE_ESPECIAL   = 4;
        public const byte DEFENSA_ESPECIAL  = 5;

        public const byte MIN_STAT = 1;
        public const byte MAX_STAT = 255;

        public const double NATURALEZA_AUMENTA_STAT  = 1.1;
        public const double SIN_ALTERACIÓN_NATURALEZA = 1;
        public const double NATURALEZA_DISMINUYE_STAT = 0.9;

        public const byte MÍN_IV = 0;
        public const byte MÁX_IV = 31;

        public const byte MÍN_EV = 0;
        public const byte MÁX_EV = 255;


        /// <summary>
        /// Devuelve el multiplicador del stat según la naturaleza del Pokémon en concreto
        /// </summary>
        /// <param name="stat">Estadística que se está calculando</param>
        /// <param name="naturaleza">Naturaleza del Pokémon</param>
        /// <returns>1 si no influye la naturaleza y 1.1 o 0.9 dependiendo de si influye positiva o negativamente</returns>
        public static double MultiplicadorStatPornaturaleza(EnumStatsPokémon stat, EnumNaturalezas naturaleza) {
            if (Naturaleza.Aumenta(naturaleza) == Naturaleza.Disminuye(naturaleza)) return SIN_ALTERACIÓN_NATURALEZA;
            if (stat == Naturaleza.Aumenta(naturaleza)) {
                return NATURALEZA_AUMENTA_STAT;
            }
            else if (stat == Naturaleza.Disminuye(naturaleza)) {
                return NATURALEZA_DISMINUYE_STAT;
            }
            return SIN_ALTERACIÓN_NATURALEZA;
        }

        /// <summary>
        /// Calcula la estadística final de un pokémon según los datos base, los IV, los EV, el nivel y el multiplicador de la naturaleza
        /// </summary>
        /// <param name="stat">Estadística que se está calculando</param>
        /// <param name="statBase">Base de la que se calcula</param>
        /// <param name="iv">IV del Pokémon</param>
        /// <param name="ev">EV del Pokémon</param>
        /// <param name="nivel">Nivel del Pokémon</param>
        /// <param name="alteraciónPorNaturaleza">Multiplicador de la naturaleza</param>
        /// <returns>Valor de la estadística</returns>
        public static uint StatFinal(EnumStatsPokémon stat, byte statBase, byte iv, byte ev, byte nivel, double alteraciónPorNaturaleza) {
            uint final = 0;
            if (stat == EnumStatsPokémon.PS) {
                // A base HP of 1 always gives 1 HP, whatever the level, IVs or EVs.
                if (statBase == 1) {
                    final = 1;
                }
                else {
                    // Example: IV 31, base 100, EV 255, level 100 gives (31+200+63+100)*100/100+10
                    // = 404.
                    final = Convert.ToUInt32((iv + 2 * statBase + ev / 4 + 100) * nivel / 100 + 10);
                }
            }
            else {
                // Integer division runs before the nature multiplier, and the result is truncated;
                // for example, 299 * 1.1 gives 328.
                final = (uint)((uint)((iv + 2 * statBase + ev / 4) * nivel / 100 + 5) * alteraciónPorNaturaleza);
            }

            // Never returns 0; the minimum is 1.
            if (final > 0) return final;
            return 1;
        }

        /// <summary>
        /// Calcula el valor de un stat sin alteración por naturaleza
        /// </summary>
        /// <param name="stat">Estadística que se está calculando</param>
        /// <param name="statBase">Base de la que se calcula</param>
        /// <param name="nivel">Nivel del Pokémon</param>
        /// <returns>El valor en forma de entero</returns>
        public static uint StatFinal(EnumStatsPokémon stat, byte statBase, byte iv, byte ev, byte nivel) {
            return StatFinal(stat, statBase, iv, ev, nivel, SIN_ALTERACIÓN_NATURALEZA);
        }

        /// <summary>
        /// Calcula la estadística final de un pokémon aplicando el multiplicador de su naturaleza
        /// </summary>
        /// <param name="stat">Estadística que se está calculando</param>
        /// <param name="statBase">Base de la que se calcula</param>
        /// <param name="naturaleza">Naturaleza del Pokémon</param>
        /// <param name="nivel">Nivel del Pokémon</param>
        /// <returns>Valor de la estadística</returns>
        public static uint StatFinal(EnumStatsPokémon stat, byte statBase, byte iv, byte ev, byte nivel, EnumNaturalezas naturaleza) {
            return StatFinal(stat, statBase, iv, ev, nivel, MultiplicadorStatPornaturaleza(stat, naturaleza));
        }

        /// <summary>
        /// Calcula el valor máximo de las stats de un pokémon en base a su número, el nivel y su naturaleza
        /// </summary>
        /// <param name="pokémon">Número del pokémon</param>
        /// <param name="nivel">Nivel en el que se alcanzan los stats</param>
        /// <param name="naturaleza">Naturaleza del Pokémon</param>
        /// <returns>Array con los stats en el orden estandarizado</returns>
        public static uint[] MáxStats(uint pokémon, byte nivel, EnumNaturalezas naturaleza) {
            byte[] stats = Pokédex.Get(pokémon).Stats;
            uint[] statsFinales = new uint[NUM_STATS];

            for (int i = 0; i < NUM_STATS; i++) {
                statsFinales[i] = StatFinal((EnumStatsPokémon)i, stats[i], MÁX_IV, MÁX_EV, nivel, MultiplicadorStatPornaturaleza((EnumStatsPokémon)i, naturaleza));
            }
            return statsFinales;
        }

        /// <summary>
        /// Calcula el valor máximo de las stats de un pokémon en base a su número y el nivel
        /// </summary>
        /// <param name="pokémon">Número del pokémon</param>
        /// <param name="nivel">Nivel en el que se alcanzan los stats</param>
        /// <returns>Array con los stats en el orden estandarizado</returns>
        public static uint[] MáxStats(uint pokémon, byte nivel) {
            byte[] stats = Pokédex.Get(pokémon).Stats;
            uint[] statsFinales = new uint[NUM_STATS];

            for (int i = 0; i < NUM_STATS; i++) {
                // This overload applies the 1.1 boost to every stat, HP included, although
                // StatFinal ignores the multiplier for HP.
                statsFinales[i] = StatFinal((EnumStatsPokémon)i, stats[i], MÁX_IV, MÁX_EV, nivel, NATURALEZA_AUMENTA_STAT);
            }
            return statsFinales;
        }

        /// <summary>
        /// Calcula el valor máximo de las stats de un pokémon en base a su número
        /// </summary>
        /// <param name="pokémon">Número del pokémon</param>
        /// <returns>Array con los stats en el orden estandarizado</returns>
        public static uint[] MáxStats(uint pokémon) {
            return MáxStats(pokémon, Experiencia.MAXNIVEL);
        }



        /// <summary>
        /// Calcula el valor mínimo de las stats de un pokémon en base a su número, el nivel y su naturaleza
        /// </summary>
        /// <param name="pokémon">Número del pokémon</param>
        /// <param name="nivel">Nivel en el que se alcanzan los stats</param>
        /// <param name="naturaleza">Naturaleza del Pokémon</param>
        /// <returns>Array con los stats en el orden estandarizado</returns>
        public static uint[] MínStats(uint pokémon, byte nivel, EnumNaturalezas naturaleza) {
            byte[] stats = Pokédex.Get(pokémon).Stats;
            uint[] statsFinales = new uint[NUM_STATS];

            for (int i = 0; i < NUM_STATS; i++) {
                statsFinales[i] = StatFinal((EnumStatsPokémon)i, stats[i], MÍN_IV, MÍN_EV, nivel, MultiplicadorStatPornaturaleza((EnumStatsPokémon)i, naturaleza));
            }
            return statsFinales;
        }

        /// <summary>
        /// Calcula el valor mínimo de las stats de un pokémon en base a su número y el nivel
        /// </summary>
        /// <param name="pokémon">Número del pokémon</param>
        /// <param name="nivel">Nivel en el que se alcanzan los stats</param>
        /// <returns>Array con los stats en el orden estandarizado</returns>
        public static uint[] MínStats(uint pokémon, byte nivel) {
            byte[] stats = Pokédex.Get(pokémon).Stats;
            uint[] statsFinales = new uint[NUM_STATS];

            for (int i = 0; i < NUM_STATS; i++) {
                // Likewise applies 0.9 to every non-HP stat, giving a lower bound under any
                // nature.
                statsFinales[i] = StatFinal((EnumStatsPokémon)i, stats[i], MÍN_IV, MÍN_EV, nivel, NATURALEZA_DISMINUYE_STAT);
            }
            return statsFinales;
        }

        /// <summary>
        /// Calcula el valor mínimo de las stats de un pokémon en base a su número
        /// </summary>
        /// <param name="pokémon">Número del pokémon</param>
        /// <returns>Array con los stats en el orden estandarizado</returns>
        public static uint[] MínStats(uint pokémon) {
            return MínStats(pokémon, Experiencia.MAXNIVEL);
        }

        /// <summary>
        /// Calcula el poder base del movimiento poder oculto basado en un array de ivs
        /// </summary>
        /// <param name="ivs">Array de ivs</param>
        /// <returns>Entero con el valor del poder base del movimiento poder oculto</returns>
        public static byte PoderBasePoderOculto(byte[] ivs) {
            byte b = 0;
            for (int i = 0; i < ivs.Length; i++) {
                // The second-lowest bit of each IV sets bit i of b, so b runs from 0 to 63 and the
                // result from 30 to 70.
                if ( ivs[i] % 4 >= 2) {
                    // Six IVs at most; more would overflow the byte.
                    b += (byte)(0x01 << i);
                }
            }
            return (byte) (40 * b / 63 + 30);
        }

        /// <summary>
        /// Calcula el tipo del movimiento poder oculto basado en un array de ivs
        /// </summary>
        /// <param name="ivs">Array de ivs</param>
        /// <returns>Entero con el valor del tipo del movimiento poder oculto</returns>
        public static EnumTipos TipoPoderOculto(byte[] ivs) {
            byte b =  0;
            for (int i = 0; i < ivs.Length; i++) {
                if ((ivs[i] & 0x01) == 1) {
                    b += (byte)(0x01 << i);
                }
            }
            // b from 0 to 63 maps to 1 through 16; EnumTipos must be laid out to match.
            return (EnumTipos) (15 * b/63 + 1);
        }

        /// <summary>
        /// Devuelve el nombre del stat pasado como argumento
        /// </summary>
        /// <param name="stat">Stat a obtener su nombre</param>
        /// <returns>El nombre del stat</returns>
        public static string ToString(EnumStatsPokémon stat) {
            string[] stats = null;

            if (PropiedadesAplicación.Configuración.IdiomaStats == EnumIdiomas.INGLÉS)
                stats = Properties.Resources.stats_inglés.Split('\n');
            else
                stats = Properties.Resources.stats_español.Split('\n');

            return stats[(byte)stat];
        }
    }
}
