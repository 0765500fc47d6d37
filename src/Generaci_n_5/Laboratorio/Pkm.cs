using System;

namespace PokéLAB.Generación_5.Laboratorio
{
    /*
     * Estructura de un Pokémon de quinta generación (136 bytes):
     *
     *   0x00 - 0x07  PID, sin uso y checksum (sin encriptar)
     *   0x08 - 0x27  Bloque A    (especie, objeto, IDs, experiencia, felicidad, habilidad, EVs)
     *   0x28 - 0x47  Bloque B    (movimientos, IVs, forma)
     *   0x48 - 0x67  Bloque C    (mote)
     *   0x68 - 0x87  Bloque D
     *
     * Los campos de varios bytes se guardan en little-endian.
     */

    /// <summary>
    /// Clase que representa un Pokémon de quinta generación a partir de su bloque de datos de 136 bytes
    /// </summary>
    public class Pkm
    {
        #region Constantes
        public const byte TAMAÑO_BLOQUE = 136;
        public const byte TAMAÑO_SUBBLOQUE = 32;

        public const byte OFFSET_PID = 0x00;
        public const byte OFFSET_CHECKSUM = 0x06;
        public const byte OFFSET_BLOQUE_A = 0x08;
        public const byte OFFSET_POKÉMON = 0x08;
        public const byte OFFSET_OBJETO = 0x0A;
        public const byte OFFSET_ID_ENTRENADOR = 0x0C;
        public const byte OFFSET_ID_SECRETO_ENTRENADOR = 0x0E;
        public const byte OFFSET_EXPERIENCIA = 0x10;
        public const byte OFFSET_FELICIDAD = 0x14;
        public const byte OFFSET_HABILIDAD = 0x15;
        public const byte OFFSET_EVS = 0x18;
        public const byte OFFSET_MOVIMIENTOS = 0x28;
        public const byte OFFSET_IVS = 0x38;
        public const byte OFFSET_FORMA = 0x40;
        public const byte OFFSET_NATURALEZA = 0x41;
        public const byte OFFSET_MOTE = 0x48;

        public const byte NÚMERO_MOVIMIENTOS = 4;
        /// <summary>
        /// Caracteres del mote sin contar el terminador 0xFFFF
        /// </summary>
        public const byte MÁX_MOTE = 10;
        public const ushort FIN_MOTE = 0xFFFF;
        #endregion

        private byte[] _Datos;

        #region Propiedades
        /// <summary>
        /// Bloque de datos del Pokémon (no es una copia)
        /// </summary>
        public byte[] Datos
        {
            get { return _Datos; }
        }

        public byte this[int index]
        {
            get { return _Datos[index]; }
            set { _Datos[index] = value; }
        }

        public byte[] BloqueA
        {
            get { return GetBloque(0); }
            set { SetBloque(0, value); }
        }

        public byte[] BloqueB
        {
            get { return GetBloque(1); }
            set { SetBloque(1, value); }
        }

        public byte[] BloqueC
        {
            get { return GetBloque(2); }
            set { SetBloque(2, value); }
        }

        public byte[] BloqueD
        {
            get { return GetBloque(3); }
            set { SetBloque(3, value); }
        }

        public uint PID
        {
            get { return BitConverter.ToUInt32(_Datos, OFFSET_PID); }
            set { Array.Copy(BitConverter.GetBytes(value), 0, _Datos, OFFSET_PID, 4); }
        }

        /// <summary>
        /// Checksum del bloque, semilla de su encriptación
        /// </summary>
        public ushort Checksum
        {
            get { return BitConverter.ToUInt16(_Datos, OFFSET_CHECKSUM); }
            set { Array.Copy(BitConverter.GetBytes(value), 0, _Datos, OFFSET_CHECKSUM, 2); }
        }

        /// <summary>
        /// Número de la especie del Pokémon
        /// </summary>
        public uint Pokémon
        {
            get { return BitConverter.ToUInt16(_Datos, OFFSET_POKÉMON); }
            set { Array.Copy(BitConverter.GetBytes((ushort)value), 0, _Datos, OFFSET_POKÉMON, 2); }
        }

        /// <summary>
        /// Número del objeto equipado (0 si no lleva ninguno)
        /// </summary>
        public uint Objeto
        {
            get { return BitConverter.ToUInt16(_Datos, OFFSET_OBJETO); }
            set { Array.Copy(BitConverter.GetBytes((ushort)value), 0, _Datos, OFFSET_OBJETO, 2); }
        }

        public ushort IDEntrenador
        {
            get { return BitConverter.ToUInt16(_Datos, OFFSET_ID_ENTRENADOR); }
            set { Array.Copy(BitConverter.GetBytes(value), 0, _Datos, OFFSET_ID_ENTRENADOR, 2); }
        }

        public ushort IDSecretoEntrenador
        {
            get { return BitConverter.ToUInt16(_Datos, OFFSET_ID_SECRETO_ENTRENADOR); }
            set { Array.Copy(BitConverter.GetBytes(value), 0, _Datos, OFFSET_ID_SECRETO_ENTRENADOR, 2); }
        }

        public uint Experiencia
        {
            get { return BitConverter.ToUInt32(_Datos, OFFSET_EXPERIENCIA); }
            set { Array.Copy(BitConverter.GetBytes(value), 0, _Datos, OFFSET_EXPERIENCIA, 4); }
        }

        public byte Felicidad
        {
            get { return _Datos[OFFSET_FELICIDAD]; }
            set { _Datos[OFFSET_FELICIDAD] = value; }
        }

        public byte Habilidad
        {
            get { return _Datos[OFFSET_HABILIDAD]; }
            set { _Datos[OFFSET_HABILIDAD] = value; }
        }

        /// <summary>
        /// EVs en el orden PS, ataque, defensa, velocidad, ataque especial y defensa especial (copia)
        /// </summary>
        public byte[] EVs
        {
            get
            {
                byte[] evs = new byte[Stats.NUM_STATS];
                Array.Copy(_Datos, OFFSET_EVS, evs, 0, Stats.NUM_STATS);
                return evs;
            }
            set { Array.Copy(value, 0, _Datos, OFFSET_EVS, Stats.NUM_STATS); }
        }

        /// <summary>
        /// Números de los cuatro movimientos (copia)
        /// </summary>
        public uint[] Movimientos
        {
            get
            {
                uint[] movimientos = new uint[NÚMERO_MOVIMIENTOS];
                for (int i = 0; i < NÚMERO_MOVIMIENTOS; i++)
                    movimientos[i] = BitConverter.ToUInt16(_Datos, OFFSET_MOVIMIENTOS + 2 * i);
                return movimientos;
            }
            set
            {
                for (int i = 0; i < NÚMERO_MOVIMIENTOS; i++)
                    Array.Copy(BitConverter.GetBytes((ushort)value[i]), 0, _Datos, OFFSET_MOVIMIENTOS + 2 * i, 2);
            }
        }

        /// <summary>
        /// IVs de 5 bits en el mismo orden que los EVs; los dos bits altos del campo (huevo y mote) se conservan
        /// </summary>
        public byte[] IVs
        {
            get
            {
                uint campo = BitConverter.ToUInt32(_Datos, OFFSET_IVS);
                byte[] ivs = new byte[Stats.NUM_STATS];
                for (int i = 0; i < Stats.NUM_STATS; i++)
                    ivs[i] = (byte)((campo >> (5 * i)) & 0x1F);
                return ivs;
            }
            set
            {
                uint campo = BitConverter.ToUInt32(_Datos, OFFSET_IVS) & 0xC0000000;
                for (int i = 0; i < Stats.NUM_STATS; i++)
                    campo |= (uint)(value[i] & 0x1F) << (5 * i);
                Array.Copy(BitConverter.GetBytes(campo), 0, _Datos, OFFSET_IVS, 4);
            }
        }

        /// <summary>
        /// Forma del Pokémon (bits 3 a 7 del byte 0x40; los bits bajos se conservan)
        /// </summary>
        public byte Forma
        {
            get { return (byte)(_Datos[OFFSET_FORMA] >> 3); }
            set { _Datos[OFFSET_FORMA] = (byte)((_Datos[OFFSET_FORMA] & 0x07) | (value << 3)); }
        }

        /// <summary>
        /// Hembra (bit 1 del byte 0x40; el resto del byte se conserva)
        /// </summary>
        public bool Hembra
        {
            get { return (_Datos[OFFSET_FORMA] & 0x02) != 0; }
            set { _Datos[OFFSET_FORMA] = (byte)(value ? _Datos[OFFSET_FORMA] | 0x02 : _Datos[OFFSET_FORMA] & ~0x02); }
        }

        public EnumNaturalezas Naturaleza
        {
            get { return (EnumNaturalezas)_Datos[OFFSET_NATURALEZA]; }
            set { _Datos[OFFSET_NATURALEZA] = (byte)value; }
        }

        /// <summary>
        /// Mote en UTF-16, terminado en 0xFFFF; al establecerlo se guardan como mucho MÁX_MOTE caracteres
        /// </summary>
        public string Mote
        {
            get
            {
                string mote = "";
                for (int i = 0; i <= MÁX_MOTE; i++)
                {
                    ushort carácter = BitConverter.ToUInt16(_Datos, OFFSET_MOTE + 2 * i);
                    if (carácter == FIN_MOTE || carácter == 0)
                        break;
                    mote += (char)carácter;
                }
                return mote;
            }
            set
            {
                // Los caracteres que siguen al terminador quedan a cero
                Array.Clear(_Datos, OFFSET_MOTE, 2 * (MÁX_MOTE + 1));
                int longitud = Math.Min(value.Length, MÁX_MOTE);
                for (int i = 0; i < longitud; i++)
                    Array.Copy(BitConverter.GetBytes((ushort)value[i]), 0, _Datos, OFFSET_MOTE + 2 * i, 2);
                Array.Copy(BitConverter.GetBytes(FIN_MOTE), 0, _Datos, OFFSET_MOTE + 2 * longitud, 2);
            }
        }

        /// <summary>
        /// Nivel calculado con la experiencia y el crecimiento de la especie en la Pokédex.
        /// Al establecerlo se fija la experiencia mínima de ese nivel.
        /// </summary>
        public byte Nivel
        {
            get { return Generación_5.Experiencia.NivelAlcanzado(Experiencia, GetEspecie().Crecimiento); }
            set
            {
                if (value < 1 || value > Generación_5.Experiencia.MAXNIVEL)
                    throw new PkmException(PkmException.MSG_NIVEL_INCORRECTO + " (" + value + ")");
                Experiencia = Generación_5.Experiencia.ExperienciaAdquirida(value, GetEspecie().Crecimiento);
            }
        }

        public bool EsBrillante
        {
            get { return Laboratorio.PID.EsBrillante(this.PID, IDEntrenador, IDSecretoEntrenador); }
        }
        #endregion

        #region Constructores
        /// <summary>
        /// Crea un Pokémon en blanco
        /// </summary>
        public Pkm()
        {
            _Datos = new byte[TAMAÑO_BLOQUE];
        }

        /// <summary>
        /// Crea un Pokémon sobre el bloque de datos pasado (no se copia)
        /// </summary>
        /// <param name="datos">Bloque de datos de TAMAÑO_BLOQUE=136 bytes</param>
        public Pkm(byte[] datos)
        {
            if (datos == null || datos.Length != TAMAÑO_BLOQUE)
                throw new PkmException(PkmException.MSG_TAMAÑO_INCORRECTO);
            _Datos = datos;
        }
        #endregion

        /// <summary>
        /// Devuelve el número de la Pokédex que corresponde a la forma de una especie (la forma 0 es la propia especie)
        /// </summary>
        public static uint PkmMásFormaToPokédex(uint número, byte forma)
        {
            return Pokédex.NúmeroForma(número, forma);
        }

        private Pokémon GetEspecie()
        {
            Pokémon especie = Pokédex.Get(Pokémon);
            if (especie == null)
                throw new PkmException(PkmException.MSG_POKÉMON_INEXISTENTE + " (" + Pokémon + ")");
            return especie;
        }

        private byte[] GetBloque(int índice)
        {
            byte[] bloque = new byte[TAMAÑO_SUBBLOQUE];
            Array.Copy(_Datos, OFFSET_BLOQUE_A + índice * TAMAÑO_SUBBLOQUE, bloque, 0, TAMAÑO_SUBBLOQUE);
            return bloque;
        }

        private void SetBloque(int índice, byte[] bloque)
        {
            Array.Copy(bloque, 0, _Datos, OFFSET_BLOQUE_A + índice * TAMAÑO_SUBBLOQUE, TAMAÑO_SUBBLOQUE);
        }
    }
}
