/*
 * Turns critical-hit stages into probabilities. Each Aumento method takes the current stage as a
 * byte and returns a new one, so a caller can chain the move, ability, item and previous-move
 * steps and pass the result to Probabilidad and then ProbabilidadToString. Item, ability and
 * previous-move boosts are capped at MAXAUMENTOS - 1, a move's own stage is capped at MAXAUMENTOS,
 * and AUMENTO_CRÍTICO_100 marks a certain hit.
 */
using System;
using System.Linq;
using PokéLAB.Generación_5;
using PokéLAB.Generación_5.Laboratorio;

namespace PokéLAB.Generación_5.Laboratorio
{
    public class Crítico
    {
        /// <summary>
        /// MAXAUMENTOS is both the length of AUMENTOS and the stage cap; stage 6 lies beyond it and
        /// Probabilidad treats it as a certain hit.
        /// </summary>
        public static byte MAXAUMENTOS = 5;
        public static byte AUMENTO_CRÍTICO_100 = 6;

        /// <summary>
        /// Denominators per stage: stage 0 gives 1/16, stage 1 gives 1/8, and so on down to stage 4
        /// at 1/2.
        /// </summary>
        protected static double[] AUMENTOS = new double[] { 0x10, 0x08, 0x04, 0x03, 0x02 };

        /// <summary>
        /// Lista de objetos que afectan al factor de aumento y pueden estar equipados.
        /// </summary>
        public static uint[] OBJETOS_EQUIPABLES_RELEVANTES = new uint[] {
            232,
            256,
            259,
            326
        };

        /// <summary>
        /// Lista de objetos que afectan al factor de aumento y pueden consumirse durante el combate.
        /// </summary>
        public static uint[] OBJETOS_CONSUMIBLES_RELEVANTES = new uint[] {
            56,
            206,
            592,
            615
        };

        /// <summary>
        /// Lista de movimientos que pueden afectar al factor de aumento y deben haber sido utilizados en el turno inmediatamente anterior.
        /// </summary>
        public static uint[] MOVIMIENTOS_PREVIOS_RELEVANTES = new uint[] {
            116
        };

        /// <summary>
        /// Lista de habilidades que pueden afectar al factor de aumento.
        /// </summary>
        public static byte[] HABILIDADES_RELEVANTES = new byte[] {
            105
        };

        /// <summary>
        /// Adds one, two or three stages for the listed item numbers and clamps the sum to
        /// MAXAUMENTOS - 1, which is 4; for example, stage 3 with item 615 gives min(6, 4) = 4.
        /// Unknown items return the stage unchanged.
        /// </summary>
        public static byte AumentoObjeto(uint objeto, byte aumento)
        {
            switch (objeto)
            {
                case 232:
                    return (byte)Math.Min(aumento + 1, MAXAUMENTOS - 1);

                case 326:
                    return (byte)Math.Min(aumento + 1, MAXAUMENTOS - 1);

                case 56:
                    return (byte)Math.Min(aumento + 1, MAXAUMENTOS - 1);

                case 206:
                    return (byte)Math.Min(aumento + 1, MAXAUMENTOS - 1);

                case 256:
                    return (byte)Math.Min(aumento + 2, MAXAUMENTOS - 1);

                case 259:
                    return (byte)Math.Min(aumento + 2, MAXAUMENTOS - 1);

                case 592:
                    return (byte)Math.Min(aumento + 2, MAXAUMENTOS - 1);

                case 615:
                    return (byte)Math.Min(aumento + 3, MAXAUMENTOS - 1);

                default:
                    return aumento;
            }
        }

        /// <summary>
        /// Items 256 and 259 add two stages here only when the Pokémon number matches; with any
        /// other species they break out and return the stage unchanged. Every other item falls
        /// through to AumentoObjeto.
        /// </summary>
        public static byte AumentoObjetoPokémon(uint objeto, uint pokémon, byte aumento)
        {
            switch (objeto)
            {
                case 256:
                    if(pokémon == 113u)
                        return (byte)Math.Min(aumento + 2, MAXAUMENTOS - 1);
                    break;

                case 259:
                    if (pokémon == 83u)
                        return (byte)Math.Min(aumento + 2, MAXAUMENTOS - 1);
                    break;

                default:
                    return AumentoObjeto(objeto, aumento);
            }

            return aumento;
        }

        public static byte AumentoObjeto(Objeto objeto, byte aumento)
        {
            return Crítico.AumentoObjeto(objeto.Número, aumento);
        }

        public static byte AumentoObjetoPokémon(Objeto objeto, Pokémon pokémon, byte aumento)
        {
            return Crítico.AumentoObjetoPokémon(objeto.Número, pokémon.Número, aumento);
        }

        public static byte AumentoMovimientoPrevio(uint movimiento, byte aumento)
        {
            switch (movimiento)
            {
                case 116:
                    return (byte)Math.Min(aumento + 1, MAXAUMENTOS - 1);

                default:
                    return aumento;
            }
        }

        public static byte AumentoMovimientoPrevio(Movimiento movimiento, byte aumento)
        {
            return Crítico.AumentoMovimientoPrevio(movimiento.Número, aumento);
        }

        /// <summary>
        /// A move whose Crítico equals AUMENTO_CRÍTICO_100 forces stage 6 regardless of earlier
        /// boosts. Otherwise its Crítico is added and clamped to MAXAUMENTOS, one above the item
        /// cap; for example, stage 4 plus 2 gives 5.
        /// </summary>
        public static byte AumentoMovimiento(Movimiento movimiento, byte aumento)
        {
            if (movimiento.Crítico == Crítico.AUMENTO_CRÍTICO_100)
                return Crítico.AUMENTO_CRÍTICO_100;
            else
                return (byte)Math.Min(aumento + movimiento.Crítico, Crítico.MAXAUMENTOS);
        }

        /// <summary>
        /// Ability 105 turns stage 0 into 1 and otherwise doubles the stage, clamped to 4: stage 1
        /// becomes 2, 2 becomes 4, and 3 gives min(6, 4) = 4.
        /// </summary>
        public static byte AumentoHabilidad(byte habilidad, byte aumento)
        {
            switch(habilidad)
            {
                case 105:
                    if (aumento == 0)
                        return 1;

                    return (byte)Math.Min(aumento * 2, MAXAUMENTOS - 1);

                default:
                    return aumento;
            }
        }

        public static byte AumentoHabilidad(Habilidad habilidad, byte aumento)
        {
            return Crítico.AumentoHabilidad(habilidad.Número, aumento);
        }

        /// <summary>
        /// Maps a stage to a chance: stages 0 to 4 index AUMENTOS directly, stage 5 reuses the
        /// stage-4 value of 1/2, and 6 or more returns 1.
        /// </summary>
        public static double Probabilidad(byte aumento)
        {
            if (aumento < Crítico.MAXAUMENTOS)
                return 1d / Crítico.AUMENTOS[aumento];
            else if (aumento == Crítico.MAXAUMENTOS)
                return 1d / Crítico.AUMENTOS[Crítico.MAXAUMENTOS - 1];
            else if (aumento >= Crítico.AUMENTO_CRÍTICO_100) // 100%
                return 1;
            return 0;
        }

        public static double Probabilidad(Movimiento movimiento)
        {
            return Crítico.Probabilidad(movimiento.Crítico);
        }

        /// <summary>
        /// Formats with two decimals by truncating, not rounding. For example, 0.0625 gives 6 and
        /// 25, so "6.25%". The fraction is zero-padded, so 0.0605 prints "6.05%".
        /// </summary>
        public static string ProbabilidadToString(double probabilidad)
        {
            uint parteEntera = (uint)(100 * probabilidad);
            // The fraction comes from the whole value times 10000, so a certain hit of 1 gives 100
            // and 0 and prints "100.00%".
            return parteEntera.ToString() + "." + ((uint)(probabilidad * 10000) % 100).ToString("00") + "%";
        }
    }
}
