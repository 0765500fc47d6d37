/*
 * Converts a raw gender byte into an EnumSexos value and renders that value as male and female
 * percentages; the byte overload of ToString chains both steps.
 */
namespace PokéLAB.Generación_5
{
    public class Sexo
    {
        public const string STRING_MACHO = "♂";
        public const string STRING_HEMBRA = "♀";

        /// <summary>
        /// Only seven exact byte values are recognised; every other byte, including neighbours of
        /// those values, falls through to SIN_GÉNERO.
        /// </summary>
        public static EnumSexos ToEnumSexos(byte género)
        {
            if (género == 0x00) 
                return EnumSexos.MACHO;

            if (género == 0x1F)
                return EnumSexos.HEMBRA_12_5;

            if (género == 0x3F)
                return EnumSexos.HEMBRA_25;

            if (género == 0x7F)
                return EnumSexos.HEMBRA_50;

            if (género == 0xBF)
                return EnumSexos.HEMBRA_75;

            if (género == 0xDF)
                return EnumSexos.HEMBRA_87_5;

            if (género == 0xFE)
                return EnumSexos.HEMBRA;

            return EnumSexos.SIN_GÉNERO;
        }

        /// <summary>
        /// Each ratio case returns both percentages, which sum to 100; SIN_GÉNERO and any value
        /// outside the listed cases print "---".
        /// </summary>
        public static string ToString(EnumSexos sexo)
        {
            switch(sexo)
            {
                case EnumSexos.HEMBRA:
                    return "♂ 0%  ♀ 100%";

                case EnumSexos.HEMBRA_12_5:
                    return "♂ 87.5%  ♀ 12.5%";

                case EnumSexos.HEMBRA_25:
                    return "♂ 75%  ♀ 25%";

                case EnumSexos.HEMBRA_50:
                    return "♂ 50%  ♀ 50%";

                case EnumSexos.HEMBRA_75:
                    return "♂ 25%  ♀ 75%";

                case EnumSexos.HEMBRA_87_5:
                    return "♂ 12.5%  ♀ 87.5%";

                case EnumSexos.MACHO:
                    return "♂ 100%  ♀ 0%";

                default:
                    return "---";
            }
        }

        /// <summary>
        /// For example, a byte of 0x7F maps to HEMBRA_50 and prints "♂ 50%  ♀ 50%".
        /// </summary>
        public static string ToString(byte sexo)
        {
            return Sexo.ToString(Sexo.ToEnumSexos(sexo));
        }
    }
}
