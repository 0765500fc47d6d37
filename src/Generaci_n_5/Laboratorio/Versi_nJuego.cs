/*
 * Converts between stored byte codes, EnumVersiones values, generation numbers and display names,
 * and wraps one EnumVersiones in an instance. ByteToEnumVersión and EnumVersiónToByte are
 * hand-kept mirror tables. A version added to one also needs a case in the other, in
 * EnumVersiónToGeneración and in ToString. Unknown input throws with MSG_VERSIÓN_INEXISTENTE plus
 * the value, except in ToString, which returns "???".
 */
using System;
using PokéLAB.Properties;

namespace PokéLAB.Generación_5.Laboratorio
{
    public class VersiónJuego
    {
        /// <summary>
        /// Neither the constructor nor the setter checks this, so it can hold a value with no case
        /// below, which ToString then shows as "???".
        /// </summary>
        private EnumVersiones _Versión;

        public static EnumVersiones ByteToEnumVersión(byte versión)
        {
            // The codes are sparse: 0, 6, 9, 13, 14, 16 to 19 and anything above 21 have no case
            // and reach default.
            switch (versión)
            {
                case 1:  return EnumVersiones.ZAFIRO;
                case 2:  return EnumVersiones.RUBÍ;
                case 3:  return EnumVersiones.ESMERALDA;
                case 4:  return EnumVersiones.ROJO_FUEGO;
                case 5:  return EnumVersiones.VERDE_HOJA;
                case 7:  return EnumVersiones.HEART_GOLD;
                case 8:  return EnumVersiones.SOUL_SILVER;
                case 10: return EnumVersiones.DIAMANTE;
                case 11: return EnumVersiones.PERLA;
                case 12: return EnumVersiones.PLATINO;
                case 15: return EnumVersiones.COLLOSEUM_XD;
                case 20: return EnumVersiones.BLANCO;
                case 21: return EnumVersiones.NEGRO;
                // Throws a plain Exception rather than VersiónJuegoException, so a catch for
                // VersiónJuegoException does not intercept it. Byte 6 gives "La versión no existe
                // (6)".
                default: throw new Exception(VersiónJuegoException.MSG_VERSIÓN_INEXISTENTE + " (" + versión + ")");
            }
        }
        public static byte EnumVersiónToByte(EnumVersiones versión)
        {
            // Inverse of ByteToEnumVersión for the same thirteen values: COLLOSEUM_XD goes to 15,
            // and 15 maps back to COLLOSEUM_XD.
            switch (versión)
            {
                case EnumVersiones.ZAFIRO:       return 1;
                case EnumVersiones.RUBÍ:         return 2;
                case EnumVersiones.ESMERALDA:    return 3;
                case EnumVersiones.ROJO_FUEGO:   return 4;
                case EnumVersiones.VERDE_HOJA:   return 5;
                case EnumVersiones.HEART_GOLD:   return 7;
                case EnumVersiones.SOUL_SILVER:  return 8;
                case EnumVersiones.DIAMANTE:     return 10;
                case EnumVersiones.PERLA:        return 11;
                case EnumVersiones.PLATINO:      return 12;
                case EnumVersiones.COLLOSEUM_XD: return 15;
                case EnumVersiones.BLANCO:       return 20;
                case EnumVersiones.NEGRO:        return 21;
                
                // Reached by a value with no case here, such as an integer cast to the enum;
                // concatenation prints it by name, or as a number if undefined.
                default: throw new Exception(VersiónJuegoException.MSG_VERSIÓN_INEXISTENTE + " (" + versión + ")");
            }
        }

        public static byte EnumVersiónToGeneración(EnumVersiones versión)
        {
            switch (versión)
            {
                case EnumVersiones.ZAFIRO:       
                case EnumVersiones.RUBÍ:         
                case EnumVersiones.ESMERALDA:    
                case EnumVersiones.ROJO_FUEGO:   
                case EnumVersiones.VERDE_HOJA:   
                    return 3;

                case EnumVersiones.HEART_GOLD:   
                case EnumVersiones.SOUL_SILVER:  
                case EnumVersiones.DIAMANTE:     
                case EnumVersiones.PERLA:        
                case EnumVersiones.PLATINO:
                    return 4;
                    
                // COLLOSEUM_XD has its own case but still yields 3, so byte code 15 lands in
                // generation 3 like codes 1 to 5.
                case EnumVersiones.COLLOSEUM_XD: return 3;

                case EnumVersiones.BLANCO:       
                case EnumVersiones.NEGRO:        
                    return 5;
                
                default: 
                    // Unlike the two byte converters, this path throws VersiónJuegoException.
                    throw new VersiónJuegoException(VersiónJuegoException.MSG_VERSIÓN_INEXISTENTE + " (" + versión + ")");
            }
        }

        public EnumVersiones Versión
        {
            get { return _Versión; }
            set { _Versión = value; }
        }

        public VersiónJuego(EnumVersiones versión)
        {
            _Versión = versión;
        }

        public override string ToString()
        {
            return ToString(_Versión);
        }

        public static string ToString(EnumVersiones versión)
        {
            // The names are fixed strings that read no language setting; unmatched values return
            // "???" instead of throwing.
            switch (versión)
            {
                case EnumVersiones.ZAFIRO:       return "Zafiro";
                case EnumVersiones.RUBÍ:         return "Rubí";
                case EnumVersiones.ESMERALDA:    return "Esmeralda";
                case EnumVersiones.ROJO_FUEGO:   return "Rojo Fuego";
                case EnumVersiones.VERDE_HOJA:   return "Verde Hoja";
                case EnumVersiones.HEART_GOLD:   return "Oro HeartGold";
                case EnumVersiones.SOUL_SILVER:  return "Plata SoulSilver";
                case EnumVersiones.DIAMANTE:     return "Diamante";
                case EnumVersiones.PERLA:        return "Perla";
                case EnumVersiones.PLATINO:      return "Platino";
                case EnumVersiones.COLLOSEUM_XD: return "Colloseum / XD";
                case EnumVersiones.BLANCO:       return "Blanco";
                case EnumVersiones.NEGRO:        return "Negro";

                default: return "???";
            }
        }
    }

    public class VersiónJuegoException : Exception
    {
        /// <summary>
        /// Shared prefix of every error message thrown in this file; each thrower appends the
        /// offending value in parentheses.
        /// </summary>
        public static string MSG_VERSIÓN_INEXISTENTE = "La versión no existe";
        public VersiónJuegoException(string msg)
            : base(msg)
        { }
    }
}
