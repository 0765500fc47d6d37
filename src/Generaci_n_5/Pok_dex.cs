using System;
using System.IO;
using System.Collections.Generic;
using PokéLAB.Properties;

namespace PokéLAB.Generación_5 {
    /*
     * Recursos de la Pokédex, un registro por línea de pokémon_textos y en el mismo orden:
     * 
     *   pokémon            bloques de Pokémon.TAMAÑO_BLOQUE bytes
     *   evoluciones        bloques de Evoluciones.TAMAÑO_BLOQUE bytes
     *   movimientos_nivel  entradas (movimiento, nivel) terminadas por MovimientoNivel.SEPARADOR
     *   movimientos_huevo  cantidad (2 bytes) seguida de esa cantidad de movimientos (2 bytes cada uno)
     *   pokémon_textos     número, nombre, especie, descripción de Blanco y de Negro (cada texto en español e inglés)
     * 
     * Las formas alternativas son registros extra tras las especies (números mayores que 649).
     */

    /// <summary>
    /// Tabla de las especies Pokémon cargada de los recursos
    /// </summary>
    public class Pokédex {
        /// <summary>
        /// Offset en el bloque de la especie del número en la Pokédex de su primera forma alternativa
        /// </summary>
        private const byte OFFSET_PRIMERA_FORMA = 28;

        private static bool _Cargado = false;
        public static bool Cargado {
            get { return _Cargado; }
        }

        private static Dictionary<uint, Pokémon> _Pokémon;
        private static Dictionary<uint, string[]> _Nombres;
        private static Dictionary<uint, uint> _PrimerasFormas;

        /// <summary>
        /// Carpeta de las imágenes de los Pokémon (subcarpetas miniaturas/, frente/ y huellas/), terminada en separador
        /// </summary>
        public static string DIR {
            get { return Path.Combine(PropiedadesAplicación.DirectorioAplicación, "Pokémon") + Path.DirectorySeparatorChar; }
        }

        /// <summary>
        /// Carga las especies de los recursos, y antes el Movedex y el Objetodex si no lo están: los Pokémon
        /// leen sus movimientos al crearse y sus evoluciones nombran objetos. También carga, si no lo están,
        /// las habilidades y la tabla de experiencia, que leen los registros y sus fichas
        /// </summary>
        public static void Cargar() {
            if (!Movedex.Cargado) Movedex.Cargar();
            if (!Objetodex.Cargado) Objetodex.Cargar();
            if (!Habilidad.Cargado) Habilidad.Cargar();
            if (!Experiencia.Cargado) Experiencia.CargarTablaExperiencia();

            Dictionary<uint, Pokémon> tmpPokémon = new Dictionary<uint, Pokémon>();
            Dictionary<uint, string[]> tmpNombres = new Dictionary<uint, string[]>();
            Dictionary<uint, uint> tmpPrimerasFormas = new Dictionary<uint, uint>();

            string[] textos = Resources.pokémon_textos.Split('\n');
            byte[] datos = Resources.pokémon;
            byte[] evoluciones = Resources.evoluciones;
            byte[] nivel = Resources.movimientos_nivel;
            byte[] huevo = Resources.movimientos_huevo;
            int offsetNivel = 0, offsetHuevo = 0;

            for (int i = 0; i < textos.Length; i++) {
                string[] campos = textos[i].Split('\t');

                byte[] bloque = new byte[Pokémon.TAMAÑO_BLOQUE];
                Array.Copy(datos, i * Pokémon.TAMAÑO_BLOQUE, bloque, 0, Pokémon.TAMAÑO_BLOQUE);
                Pokémon p = new Pokémon(bloque);
                p.Número = Convert.ToUInt32(campos[0]);
                tmpNombres.Add(p.Número, new string[] { campos[1], campos[2] });
                tmpPrimerasFormas.Add(p.Número, BitConverter.ToUInt16(bloque, OFFSET_PRIMERA_FORMA));
                p.Especies[0] = campos[3];
                p.Especies[1] = campos[4];
                for (byte I = 0; I < PropiedadesAplicación.NumIdiomas; I++) {
                    p.DescripcionesPorIdioma[I][(byte)EnumVersionesV.BLANCO] = campos[5 + I];
                    p.DescripcionesPorIdioma[I][(byte)EnumVersionesV.NEGRO] = campos[7 + I];
                }

                byte[] bloqueEvoluciones = new byte[Evoluciones.TAMAÑO_BLOQUE];
                Array.Copy(evoluciones, i * Evoluciones.TAMAÑO_BLOQUE, bloqueEvoluciones, 0, Evoluciones.TAMAÑO_BLOQUE);
                p._Evoluciones = new Evoluciones(bloqueEvoluciones);

                for (; BitConverter.ToUInt32(nivel, offsetNivel) != MovimientoNivel.SEPARADOR; offsetNivel += 4)
                    p.MovimientosNivel.Add(new MovimientoNivel(nivel[offsetNivel + MovimientoNivel.OFFSET_NIVEL], BitConverter.ToUInt16(nivel, offsetNivel + MovimientoNivel.OFFSET_MOVIMIENTO)));
                offsetNivel += 4;

                ushort movimientosHuevo = BitConverter.ToUInt16(huevo, offsetHuevo);
                for (int j = 1; j <= movimientosHuevo; j++)
                    p.MovimientosHuevo.Add(Movedex.Get(BitConverter.ToUInt16(huevo, offsetHuevo + 2 * j)));
                offsetHuevo += 2 * (movimientosHuevo + 1);

                tmpPokémon.Add(p.Número, p);
            }

            // La preevolución de cada especie es la que la nombra en sus evoluciones
            foreach (Pokémon p in tmpPokémon.Values) {
                for (int j = 0; j < Evoluciones.NÚMERO_EVOLUCIONES; j++) {
                    Pokémon evolución;
                    if (tmpPokémon.TryGetValue(p.Evoluciones[j].Pokémon, out evolución))
                        evolución._PreEvolución = p;
                }
            }

            _Pokémon = tmpPokémon;
            _Nombres = tmpNombres;
            _PrimerasFormas = tmpPrimerasFormas;
            // Da nombre a todas las especies y sus formas
            foreach (uint número in _Pokémon.Keys) Get(número);
            _Cargado = true;
        }

        /// <summary>
        /// Devuelve la especie con el número indicado, con su nombre y los de sus formas en el idioma configurado
        /// </summary>
        /// <param name="número">Número en la Pokédex</param>
        /// <returns>El Pokémon o null si la tabla no tiene ese número</returns>
        public static Pokémon Get(uint número) {
            Pokémon p;
            if (!_Pokémon.TryGetValue(número, out p)) return null;

            byte idioma = (byte)PropiedadesAplicación.Configuración.IdiomaPokémonDescripciones;
            p.Nombre = _Nombres[número][idioma];
            for (byte I = 1; I < p.NúmeroDeFormas; I++) p.Formas[I] = _Nombres[NúmeroForma(número, I)][idioma];
            return p;
        }

        /// <summary>
        /// Devuelve el número en la Pokédex de una forma de una especie
        /// </summary>
        /// <param name="número">Número de la especie</param>
        /// <param name="forma">Forma de la especie (0 la normal)</param>
        /// <returns>El número de la especie para la forma 0 o una forma que no tiene, si no el del registro de la forma</returns>
        internal static uint NúmeroForma(uint número, byte forma) {
            Pokémon p;
            if (!_Pokémon.TryGetValue(número, out p) || forma == 0 || forma >= p.NúmeroDeFormas) return número;
            return _PrimerasFormas[número] + forma - 1u;
        }
    }
}
