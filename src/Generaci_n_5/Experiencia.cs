using System;
using System.Linq;

namespace PokéLAB.Generación_5
{
    public  class Experiencia
    {
        public const byte MAXNIVEL = 100;

        public const double AUMENTO_ENTRENADOR = 1.5;
        public const double AUMENTO_EO_DISTINTO  = 1.5;
        public const double AUMENTO_INTERNACIONAL = 1.7;
        public const double AUMENTO_HUEVO_SUERTE = 1.5;

        /// <summary>
        /// One row per growth curve and one column per level, from 0 to 100 inclusive;
        /// NivelAlcanzado reads column i + 1, up to 100.
        /// </summary>
        private static uint[,] TablaExperiencia = new uint[System.Enum.GetValues(typeof(EnumCrecimientos)).Length, MAXNIVEL + 1];
        private static bool _Cargado = false;
        public static bool Cargado
        {
            get
            {
                return _Cargado;
            }
        }

        /// <summary>
        /// Calcula y almacena en caché la experiencia necesaria para subir de nivel para cada crecimiento.
        /// </summary>
        public static void CargarTablaExperiencia()
        {
            for (byte i = 0; i < System.Enum.GetValues(typeof(EnumCrecimientos)).Length; i++)
            {
                for (byte j = 0; j <= Experiencia.MAXNIVEL; j++)
                {
                    TablaExperiencia[i, j] = ExperienciaAdquirida(j, (EnumCrecimientos) i);
                }
            }

            _Cargado = true;
        }

        /// <summary>
        /// Calcula la experiencia adquirida para obtener un nivel y curva de experiencia determinada.
        /// </summary>
        /// <param name="nivel">Un nivel, de 0 a 100.</param>
        /// <param name="crecimiento">Una curva de experiencia, de 0 a 5.</param>
        /// <returns>Un entero positivo correspondiente a la experiencia.</returns>
        public static uint ExperienciaAdquirida(byte nivel, EnumCrecimientos crecimiento)
        {
            double corrección;

            switch (crecimiento)
            {
                case EnumCrecimientos.ERRÁTICO:
                    // The cubic terms are computed in int before the division, and 100^3 * 160
                    // fits within int range. The Math.Max guards clamp negative doubles before the
                    // uint cast.
                    if (nivel <= 50)
                        return (uint) (nivel * nivel * nivel * (100 - nivel) / 50.0);

                    else if (nivel <= 68)
                        return (uint) (nivel * nivel * nivel * (150 - nivel) / 100.0);

                    else if (nivel <= 98)
                    {
                        switch(nivel % 3)
                        {
                            case 0:
                                corrección = 0; break;
                            case 1:
                                corrección = 0.008; break;
                            default:
                                corrección = 0.014; break;
                        }

                        // The small correction depends on the level modulo 3. For example, at
                        // level 70 (70 % 3 = 1) it gives 343000 * (1.274 - 23 / 50.0 - 0.008) =
                        // 276458.
                        return (uint) Math.Max(nivel * nivel * nivel * (1.274 - nivel / 3 / 50.0 - corrección), 0);
                    }

                    else
                        return (uint) Math.Max(nivel * nivel * nivel * (160 - nivel) / 100.0, 0);

                case EnumCrecimientos.FLUCTUANTE:
                    if (nivel <= 15)
                        return (uint) (nivel * nivel * nivel * (24 + ((nivel + 1) / 3)) / 50.0);

                    else if (nivel <= 35)
                        return (uint) (nivel * nivel * nivel * (14 + nivel) / 50.0);

                    else
                        return (uint) (nivel * nivel * nivel * (32 + (nivel / 2)) / 50.0);

                case EnumCrecimientos.LENTO:
                    return (uint) (nivel * nivel * nivel * 1.25);

                case EnumCrecimientos.MEDIO:
                    return (uint) nivel * nivel * nivel;

                case EnumCrecimientos.PARABÓLICO:
                    // Integer arithmetic throughout, so 6/5 truncates after multiplying. At level
                    // 1 the value is 1 - 15 + 100 - 140 = -54, which is clamped to 0.
                    return (uint) Math.Max(nivel * nivel * nivel * 6 / 5 - nivel * nivel * 15 + nivel * 100 - 140, 0);

                case EnumCrecimientos.RÁPIDO:
                    return (uint) (nivel * nivel * nivel * 0.8);

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Calcula el nivel al que se sube a partir de una experiencia determinada y una curva de experiencia.
        /// Utiliza la experiencia en caché.
        /// </summary>
        /// <param name="experiencia">Un entero positivo.</param>
        /// <param name="crecimiento">Una curva de experiencia, de 0 a 5.</param>
        /// <returns>Un entero de 0 a 100.</returns>
        public static byte NivelAlcanzado(uint experiencia, EnumCrecimientos crecimiento)
        {
            // Zero experience reports level 1, not 0.
            if (experiencia > 0)
            {
                byte i = 0;
                bool encontrado = false;
                // Scans for the bracket table[i] <= exp < table[i + 1]. The comma expression
                // increments i after setting encontrado, so a hit leaves i one past the match and
                // the i-- below steps back. If nothing matches (exp at or above the level-100
                // value), i ends at MAXNIVEL.
                for (; !encontrado && i < Experiencia.MAXNIVEL; encontrado = Experiencia.TablaExperiencia[(byte)crecimiento, i] <= experiencia && experiencia < Experiencia.TablaExperiencia[(byte)crecimiento, i + 1], i++) ;

                if (encontrado)
                    i--;

                return i;
            }
            else
                return 1;
        }

        /// <summary>
        /// Calcula la experiencia ganada con un participante de una batalla.
        /// </summary>
        /// <param name="experienciaBaseRival">La experiencia base del Pokémon derrotado.</param>
        /// <param name="nivelRival">El nivel del Pokémon derrotado.</param>
        /// <param name="nivelUsuario">El nivel del Pokémon participante.</param>
        /// <param name="salvaje">Un bool para saber si el Pokémon derrotado no pertenecía a un entrenador.</param>
        /// <param name="participantes">El número de usuarios que pueden recibir experiencia.</param>
        /// <param name="expPointPower">El multiplicador del poder regalo; igual a 1 en otro caso.</param>
        /// <param name="EODueño">Un bool para saber si el usuario es su entrenador original.</param>
        /// <param name="internacional">Un bool para saber si el usuario es internacional.</param>
        /// <param name="huevoSuerte">Un bool para saber si el usuario lleva equipado el huevo de la suerte.</param>
        /// <returns>Un entero igual a la experiencia ganada tras la batalla.</returns>
        public static int ExperienciaGanada(ushort experienciaBaseRival, byte nivelRival, byte nivelUsuario, bool salvaje, byte participantes, double expPointPower, bool EODueño, bool internacional, bool huevoSuerte)
        {
            // Trainer battles multiply by 1.5. An international holder gets 1.7 regardless of
            // EODueño; otherwise a different original trainer gets 1.5.
            double b = salvaje ? 1 : Experiencia.AUMENTO_ENTRENADOR;
            double e = experienciaBaseRival;
            double l = nivelRival;
            double s = nivelUsuario;
            double p = participantes;
            double d = internacional ? Experiencia.AUMENTO_INTERNACIONAL : EODueño ? 1 : Experiencia.AUMENTO_EO_DISTINTO;
            double y = huevoSuerte ? Experiencia.AUMENTO_HUEVO_SUERTE : 1;
            double c = expPointPower;

            // participantes of 0 divides by zero, and in double this gives Infinity rather than
            // throwing.
            double experienciaBase = b * e * l / (5 * p);
            // Level scaling: an equal-level foe (l = s = 50) gives (110/110)^2.5 = 1; lower user
            // levels give more.
            double factorNivel = Math.Pow(2 * l + 10, 2.5) / Math.Pow(l + s + 10, 2.5);

            return (int)((experienciaBase * factorNivel + 1) * d * y * c);
        }

        /// <summary>
        /// Indexed in parallel with NombresAumentosPoderRegalo; both arrays must keep the same
        /// length and order.
        /// </summary>
        public static double[] AumentosPoderRegalo = new double[] { 1, 0.8, 0.66, 0.5, 1.2, 1.5, 2, 2, 2 };
        public static string[] NombresAumentosPoderRegalo = new string[] { "---", "↓", "↓↓", "↓↓↓", "↑", "↑↑", "↑↑↑", "S", "Máx" };
    }
}
