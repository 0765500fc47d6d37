/*
 * Wraps one EnumNaturalezas value and derives from its number which stat it raises and which it
 * lowers. Its display name comes from a newline-separated resource chosen by the configured
 * language.
 */
using System;
using PokéLAB.Properties;

namespace PokéLAB.Generación_5
{
    public class Naturaleza
    {
        private EnumNaturalezas _Naturaleza;

        public static EnumStatsPokémon Aumenta(EnumNaturalezas naturaleza)
        {
            // Reads the value as a row-major five-by-five grid: Aumenta takes the row and
            // Disminuye the column, each plus one. Value 7 gives 7/5+1 = 2 and 7%5+1 = 3, while 0
            // gives 1 for both.
            return (EnumStatsPokémon)((byte)naturaleza / 5 + 1);
        }

        public static EnumStatsPokémon Disminuye(EnumNaturalezas naturaleza)
        { 
            return (EnumStatsPokémon)((byte)naturaleza % 5 + 1);
        }

        public Naturaleza(EnumNaturalezas naturaleza)
        {
            _Naturaleza = naturaleza;
        }

        public EnumNaturalezas Valor
        {
            get { return _Naturaleza; }
            set { _Naturaleza = value; }
        }

        public override string ToString()
        {
            return ToString(_Naturaleza);
        }

        public static string ToString(EnumNaturalezas naturaleza)
        {
            string[] nombres = null;
            // Any language but INGLÉS falls back to Spanish, and the resource is re-split on every
            // call.
            if (PropiedadesAplicación.Configuración.IdiomaNaturalezas == EnumIdiomas.INGLÉS)
            {
                nombres = Resources.naturalezas_inglés.Split('\n');
            }
            else
            {
                nombres = Resources.naturalezas_español.Split('\n');
            }

            // The enum's numeric value is the line index, so resource lines must follow enum
            // order.
            return nombres[(byte)naturaleza];
        }
    }
}
