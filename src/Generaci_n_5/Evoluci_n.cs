/*
 * Gives typed read and write access to one 6-byte evolution record made of three 16-bit
 * little-endian fields: the method, its detail, and the target species. Each property reads or
 * writes directly in the byte array given to the constructor, so changes land in that array and
 * not in a copy. ToString turns the method into Spanish text. When the method names an item, a
 * move or a species, it looks up Detalle in Objetodex, Movedex or Pokédex.
 */
namespace PokéLAB.Generación_5 {
    /// <summary>
    /// Clase que representa una evolución de un pokémon
    /// </summary>
    public class Evolución {
        // Tamaño del bloque y offsets dentro del mismo
        public const byte TAMAÑO_BLOQUE = 6;
        /// <summary>
        /// Each field takes two bytes, so the offsets step by 2 and the three fields together fill
        /// TAMAÑO_BLOQUE.
        /// </summary>
        public const byte OFFSET_TIPO = 0;
        public const byte OFFSET_DETALLE = 2;
        public const byte OFFSET_POKÉMON = 4;

        /// <summary>
        /// Kept by reference and never copied. It needs at least 6 bytes, or reading index
        /// OFFSET_POKÉMON + 1 = 5 throws IndexOutOfRangeException.
        /// </summary>
        private byte[] _Datos;

        #region Propiedades
        /// <summary>
        /// Método de evolución
        /// </summary>
        public EnumTiposEvoluciones Tipo {
            get {
                // The low byte comes first, so bytes 0x04, 0x00 give 4. The sum is cast to the
                // enum even when no member matches, and ToString then shows "???".
                return (EnumTiposEvoluciones)(_Datos[OFFSET_TIPO] + (_Datos[OFFSET_TIPO + 1] << 8));
            }
            set {
                // Only the low 16 bits are kept: bits 0-7 go to the first byte, bits 8-15 to the
                // second, and the byte cast drops anything higher.
                _Datos[OFFSET_TIPO] = (byte)((uint)value & 0x00FF);
                _Datos[OFFSET_TIPO+1] = (byte)(((uint)value >> 8));
            }
        }

        /// <summary>
        /// Detalle asociado al método de evolución: nivel mínimo para subir, objeto que usar o utilizar, movimiento que conocer, número del Pokémon con el que
        /// intercambiar etc...
        /// </summary>
        public uint Detalle {
            get {
                // Its meaning depends on Tipo: a level, an item, move or species number, or a
                // beauty value, as the ToString cases show.
                return _Datos[OFFSET_DETALLE] + (uint)(_Datos[OFFSET_DETALLE + 1] << 8);
            }
            set {
                // For example, 0x12345 is stored as 0x45, 0x23 and reads back as 0x2345.
                _Datos[OFFSET_DETALLE] = (byte)(value & 0x00FF);
                _Datos[OFFSET_DETALLE + 1] = (byte)(value >> 8);
            }
        }

        /// <summary>
        /// Número del Pokémon al que evoluciona
        /// </summary>
        public uint Pokémon {
            get {
                // For example, bytes 0x24, 0x01 read as 0x24 + 0x0100 = 292.
                return _Datos[OFFSET_POKÉMON] + (uint)(_Datos[OFFSET_POKÉMON + 1] << 8);
            }
            set {
                _Datos[OFFSET_POKÉMON] = (byte)(value & 0x00FF);
                _Datos[OFFSET_POKÉMON + 1] = (byte)(value >> 8);
            }
        }
        #endregion

        /// <summary>
        /// Crea un Evolución a partir de la información en el bloque de datos
        /// </summary>
        public Evolución(byte[] datos) {
            // Evoluciones passes in a new 6-byte array copied from its own block, so edits here do
            // not reach the block it was built from.
            _Datos = datos;
        }

        /// <summary>
        /// Devuelve el método y el detalle de evolución en cadena de caracteres
        /// </summary>
        /// <returns>Información de la evolución en cadena de caracteres</returns>
        public override string ToString() {
            // Cases that print Detalle as a number use it as a level or beauty threshold. Cases
            // for items, moves and species use it as the key for a Get call on Objetodex, Movedex
            // or Pokédex.
            switch (Tipo) {
                case EnumTiposEvoluciones.NINGUNO:
                    return "---";
                case EnumTiposEvoluciones.FELICIDAD:
                    return "felicidad máxima";
                case EnumTiposEvoluciones.FELICIDAD_DÍA:
                    return "felicidad máxima de día";
                case EnumTiposEvoluciones.FELICIDAD_NOCHE:
                    return "felicidad máxima de noche";
                case EnumTiposEvoluciones.SUBIR_NIVEL:
                    return "subir a nivel " + this.Detalle.ToString();
                case EnumTiposEvoluciones.INTERCAMBIO:
                    return "intercambiando";
                case EnumTiposEvoluciones.INTERCAMBIO_CON_OBJETO:
                    return "intercambiando con " + Objetodex.Get(Detalle).Nombre + " equipado";
                case EnumTiposEvoluciones.INTERCAMBIO_POR_POKÉMON:
                    return "intercambio específico";
                case EnumTiposEvoluciones.CON_OBJETO:
                    return "utilizando objeto " + Objetodex.Get(Detalle).Nombre;
                case EnumTiposEvoluciones.ATAQUE_MAYOR_DEFENSA:
                    return "ataque > defensa";
                case EnumTiposEvoluciones.ATAQUE_IGUAL_DEFENSA:
                    return "ataque = defensa";
                case EnumTiposEvoluciones.ATAQUE_MENOR_DEFENSA:
                    return "ataque < defensa";
                case EnumTiposEvoluciones.PIDH_MOD10_MENOR_IGUAL_4:
                    return "((PID >> 16) % 10) <= 4";
                case EnumTiposEvoluciones.PIDH_MOD10_MAYOR_IGUAL_5:
                    return "((PID >> 16) % 10) >= 5";
                case EnumTiposEvoluciones.NIVEL_ESPECIAL:
                    return "subir a nivel " + this.Detalle.ToString() + " (especial con hueco en equipo)";
                case EnumTiposEvoluciones.FREE_PARTY_SPOT:
                    return "free party spot";
                case EnumTiposEvoluciones.BELLEZA:
                    return "belleza alcanza " + this.Detalle.ToString();
                case EnumTiposEvoluciones.MACHO_CON_OBJETO:
                    return "macho con " + Objetodex.Get(Detalle).Nombre;
                case EnumTiposEvoluciones.HEMBRA_CON_OBJETO:
                    return "hembra con " + Objetodex.Get(Detalle).Nombre;
                case EnumTiposEvoluciones.SUBIR_NIVEL_DÍA_CON_OBJETO:
                    return "subir nivel con " + Objetodex.Get(Detalle).Nombre;
                case EnumTiposEvoluciones.SUBIR_NIVEL_NOCHE_CON_OBJETO:
                    return "subir nivel con " + Objetodex.Get(Detalle).Nombre + " equipado";
                case EnumTiposEvoluciones.SUBIR_NIVEL_CON_ATAQUE:
                    return "subir nivel con " + Movedex.Get(Detalle).Nombre;
                case EnumTiposEvoluciones.SUBIR_NIVEL_CON_POKÉMON_EN_EQUIPO:
                    return "subir nivel con " + Pokédex.Get(Detalle).Nombre + " en el equipo";
                case EnumTiposEvoluciones.SUBIR_NIVEL_MACHO:
                    return "macho nivel " + Detalle.ToString();
                case EnumTiposEvoluciones.SUBIR_NIVEL_HEMBRA:
                    return "hembra nivel " + Detalle.ToString();
                case EnumTiposEvoluciones.SUBIR_NIVEL_CUEVA_ELECTROROCA:
                    return "subir nivel en Cueva Electroroca";
                case EnumTiposEvoluciones.SUBIR_NIVEL_BOSQUE_AZULEJO:
                    return "subir nivel en Bosque Azulejo";
                case EnumTiposEvoluciones.SUBIR_NIVEL_MONTE_TUERCA:
                    return "subir nivel en Monte Tuerca";
                // Any Tipo without a case ends here, including raw numbers that match no enum
                // member.
                default:
                    return "???";
            }
        }
    
    }
}
