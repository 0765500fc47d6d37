using System;

namespace PokéLAB.Generación_5.Laboratorio
{
    public class SAV
    {
        public static string EXTENSIÓN_FICHERO = ".sav";
        public static string FILTRO_FICHEROS = "Partida guardada|*" + EXTENSIÓN_FICHERO;
        public const UInt32 TAMAÑO_BLOQUE_512 = 0x80000;
        public const UInt32 TAMAÑO_BLOQUE_256 = 0x40000;

        public const UInt32 OFFSET_CAJA = 0x400;
        public const byte NCAJAS = 24;
        public const byte NPOKÉMON_CAJA = 30;

        /* Variables locales */
        private byte[] _Datos;

        public void CargarDeFichero(string fichero)
        {
            byte[] datos = new byte[TAMAÑO_BLOQUE_512];
            System.IO.FileStream fs = new System.IO.FileStream(fichero, System.IO.FileMode.Open);
            // Only the two accepted sizes are read; the buffer is always 512 KiB, so a 256 KiB
            // file leaves the upper half zeroed and GuardarEnFichero writes all 512 KiB back.
            if (fs.Length != TAMAÑO_BLOQUE_256 && fs.Length != TAMAÑO_BLOQUE_512)
            {
                fs.Close();
                throw new SAVException("Tamaño de bloque constructor del fichero sav nulo o incorrecto");
            }
            // The fixed-size buffer is only assigned to _Datos after the size check, so a rejected
            // file leaves the previous data untouched.
            fs.Read(datos, 0, (int)fs.Length); _Datos = datos;
            fs.Close();
        }

        public void GuardarEnFichero(string fichero)
        {
            System.IO.FileStream fs = new System.IO.FileStream(fichero, System.IO.FileMode.Create);
            fs.Write(_Datos, 0, _Datos.Length);
            fs.Flush(); // Vaciado
            fs.Close();
        }

        public SAV()
        {
            _Datos = new byte[TAMAÑO_BLOQUE_512];
        }

        public SAV(byte[] datos)
        {
            if (datos == null || (datos.Length != TAMAÑO_BLOQUE_512 && datos.Length != TAMAÑO_BLOQUE_256))
                throw new SAVException("Tamaño de bloque constructor del fichero sav nulo o incorrecto");
            _Datos = datos;
        }

        public Pkm[] PokémonsCaja
        {
            get
            {
                // 24 boxes of 30 give 720 slots of 136 bytes each.
                Pkm[] pokémons = new Pkm[NCAJAS * NPOKÉMON_CAJA];
                for (int i = 0; i < pokémons.Length; i++)
                {
                    byte[] tmpDatos = new byte[Pkm.TAMAÑO_BLOQUE];
                    // Each box is followed by 16 extra bytes, so slot i starts at 0x400 + i*136 +
                    // (i/30)*16; for example slot 30 starts at 0x400 + 4080 + 16 = 0x13F0.
                    Array.Copy(_Datos, (int)OFFSET_CAJA + (i * Pkm.TAMAÑO_BLOQUE) + ((i / NPOKÉMON_CAJA) * 16), tmpDatos, 0, Pkm.TAMAÑO_BLOQUE);
                    pokémons[i] = new Pkm(tmpDatos);
                    // A slot whose PID is zero is treated as empty and left encrypted.
                    if (pokémons[i].PID > 0)
                        Desencriptar(pokémons[i]);
                }
                return pokémons;
            }
            set
            {
                // Los pokémons se desencriptan y encriptan cuando se procesan en la caja, así que apañado estoy
            }
        }

        public void ActualizarChecksumCajaPC()
        {
        }

        /*
         * Método que recoloca (desordena) los bloques de datos de un pokémons 
         * en un determinado orden. Se utiliza para encriptar y desencriptar
         * la estructura de datos de un pokémon Gen IV. 
         * Los datos del pokémon de entrada se modifican.
         * 
         * Entrada: Pokémon con los datos en memoria, en orden (A, B, C, D), 
         *          order es un array de 4 bytes, que indica qué bloque se coloca primero
         *          por ejemplo, (A, D, B, C, ...)
         *          inversa deshace ese orden: el bloque que está en la posición i vuelve a la posición de orden[i]
         */
        public static void RecolocarBloques(Pkm pkm, String orden, bool inversa = false)
        {
            // Any order string not exactly four characters long leaves the blocks unchanged.
            if (orden.Length != 4)
                return;
            // The original four blocks are captured first so every assignment below reads the
            // pre-shuffle blocks rather than ones already moved.
            byte[][] bloques = new byte[4][];
            bloques[0] = pkm.BloqueA; bloques[1] = pkm.BloqueB;
            bloques[2] = pkm.BloqueC; bloques[3] = pkm.BloqueD;
            if (inversa)
            {
                byte[][] ordenados = new byte[4][];
                for (int i = 0; i < 4; i++)
                    ordenados[orden[i] - 65] = bloques[i];
                bloques = ordenados;
                orden = "ABCD";
            }

            pkm.BloqueA = bloques[(byte)(orden[0] - 65)];       // Los caracteres ASCII de A, B, C y D son, 65, 66, 67, 68
            pkm.BloqueB = bloques[(byte)(orden[1] - 65)];       // El número resultante de restar 65 a cada carácter se corresponde
            pkm.BloqueC = bloques[(byte)(orden[2] - 65)];       // con el índice del bloque (en el array de 4)
            pkm.BloqueD = bloques[(byte)(orden[3] - 65)];       // por tanto, los bloques ordenados se corresponden con la órden del String de entrada
        }

        /*
         * Método que ordena los bloques de datos de un pokémon de Gen IV.
         * La cadena se genera con el algoritmo NonSwappingSeeded (secuencia de 32 bits pseudoaleatorios siguiendo la sucesión 2n - 3)
         * -- http://projectpokemon.org/wiki/Pokemon_NDS_4th_Generation
         * 
         * Entrada: Pokemon con los datos en memoria, en cualquier orden de datos;
         *          inversa deshace el orden que corresponde a su PID
         */
        public static void MezclarBloquesPkm(Pkm pkm, bool inversa = false) // Función que decodifica la estructura de datos de un pokemon de la cuarta generación (Diamante, Perla, Platino, HeartGold y SoulSilver)
        {
            // Bits 13 to 17 of the PID give 0 to 31; the modulo folds them onto the 24 orderings.
            // For example a PID of 0x6000 gives 3, which means "ACDB".
            switch (((pkm.PID & 0x3E000) >> 13) % 24)
            {
                case 0: RecolocarBloques(pkm, "ABCD", inversa); return;
                case 1: RecolocarBloques(pkm, "ABDC", inversa); return;
                case 2: RecolocarBloques(pkm, "ACBD", inversa); return;
                case 3: RecolocarBloques(pkm, "ACDB", inversa); return;
                case 4: RecolocarBloques(pkm, "ADBC", inversa); return;
                case 5: RecolocarBloques(pkm, "ADCB", inversa); return;
                case 6: RecolocarBloques(pkm, "BACD", inversa); return;
                case 7: RecolocarBloques(pkm, "BADC", inversa); return;
                case 8: RecolocarBloques(pkm, "BCAD", inversa); return;
                case 9: RecolocarBloques(pkm, "BCDA", inversa); return;
                case 10: RecolocarBloques(pkm, "BDAC", inversa); return;
                case 11: RecolocarBloques(pkm, "BDCA", inversa); return;
                case 12: RecolocarBloques(pkm, "CABD", inversa); return;
                case 13: RecolocarBloques(pkm, "CADB", inversa); return;
                case 14: RecolocarBloques(pkm, "CBAD", inversa); return;
                case 15: RecolocarBloques(pkm, "CBDA", inversa); return;
                case 16: RecolocarBloques(pkm, "CDAB", inversa); return;
                case 17: RecolocarBloques(pkm, "CDBA", inversa); return;
                case 18: RecolocarBloques(pkm, "DABC", inversa); return;
                case 19: RecolocarBloques(pkm, "DACB", inversa); return;
                case 20: RecolocarBloques(pkm, "DBAC", inversa); return;
                case 21: RecolocarBloques(pkm, "DBCA", inversa); return;
                case 22: RecolocarBloques(pkm, "DCAB", inversa); return;
                case 23: RecolocarBloques(pkm, "DCBA", inversa); return;
            }
        }

        /*
         * Método de encriptación de pokémons de la cuarta generación (Diamante, Perla, Platino, HeartGold y SoulSilver)
         * El método de encriptación consiste en un XOR de los datos con una secuencia pseudoaleatoria utilizando la 
         * semilla del siguiente número pseudoaleatorio en el secuencia.
         * 
         * Entrada: El Pokémon sin encriptar, con los datos en memoria "ordenados", es decir, con los bloques de datos 
         *          en orden (A, B, C, D).
         * 
         */
        public static void Encriptar(Pkm pkm)
        {
            // Blocks are reordered before the XOR pass, the reverse of Desencriptar, which XORs
            // first and reorders last.
            MezclarBloquesPkm(pkm);
            PRNG rng = new PRNG(pkm.Checksum);
            byte upper = 0, lower = 0;
            ushort key = 0;
            // Only bytes 0x08 to 0x87 are XORed; the first eight bytes, which hold the PID and
            // checksum, stay readable because they seed the key stream.
            for (int i = Pkm.OFFSET_BLOQUE_A; i < Pkm.TAMAÑO_BLOQUE; i += 2)
            {
                key = (ushort)(rng.Next() >> 16);
                upper = (byte)(key >> 8);
                // Shifting left then right within an int does not clear the high byte; the byte
                // cast keeps only the low 8 bits.
                lower = (byte)((key << 8) >> 8);
                // Each 16-bit key is applied little-endian: its low byte goes to the even offset,
                // its high byte to the next.
                pkm[i] = (byte)(pkm[i] ^ lower);
                pkm[i + 1] = (byte)(pkm[i + 1] ^ upper);
            }
        }

        /*
         * Método de desencriptación de pokémons de la cuarta generación (Diamante, Perla, Platino, HeartGold y SoulSilver)
         * El método de desencriptación consiste en un XOR de los datos con una secuencia pseudoaleatoria utilizando la 
         * semilla del siguiente número pseudoaleatorio en el secuencia.
         * 
         * Entrada: El Pokémon encriptado
         * 
         */
        public static void Desencriptar(Pkm pkm)
        {
            // The same checksum seed and XOR sequence are used for both directions, so applying
            // the pass twice restores the bytes.
            PRNG rng = new PRNG(pkm.Checksum);
            byte upper = 0, lower = 0;
            ushort key = 0;
            for (int i = Pkm.OFFSET_BLOQUE_A; i < Pkm.TAMAÑO_BLOQUE; i += 2)
            {
                key = (ushort)(rng.Next() >> 16);       // La desplazaos para almacenarla en una variable de tipo 
                upper = (byte)(key >> 8);               // ushort porque el método Next() de PRNG, puede devolver 
                lower = (byte)((key << 8) >> 8);        // valores mayores de 65535, pero utilizaremos sólo 16 bits
                pkm[i] = (byte)(pkm[i] ^ lower);
                pkm[i + 1] = (byte)(pkm[i + 1] ^ upper);
            }
            MezclarBloquesPkm(pkm, true);       // Desencriptación
        }
    }

    public class SAVException : Exception
    {
        public SAVException(string msg)
            : base(msg)
        {
        }
    }

}
