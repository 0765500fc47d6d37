using System;
using System.Collections.Generic;
using PokéLAB.Properties;

namespace PokéLAB.Generación_5 {
    /// <summary>
    /// Habilidad de un Pokémon y la tabla de habilidades cargada de los recursos
    /// </summary>
    public class Habilidad {
        private static bool _Cargado = false;
        public static bool Cargado {
            get { return _Cargado; }
        }

        private static Dictionary<byte, Habilidad> _Habilidades;

        /// <summary>
        /// Carga las habilidades de los recursos, una por línea: número y nombre en español e inglés
        /// </summary>
        public static void Cargar() {
            Dictionary<byte, Habilidad> tmpHabilidades = new Dictionary<byte, Habilidad>();
            foreach (string línea in Resources.habilidades.Split('\n')) {
                string[] campos = línea.Split('\t');
                tmpHabilidades.Add(Convert.ToByte(campos[0]), new Habilidad(Convert.ToByte(campos[0]), new string[] { campos[1], campos[2] }));
            }
            _Habilidades = tmpHabilidades;
            _Cargado = true;
        }

        /// <summary>
        /// Devuelve la habilidad con el número indicado o null si la tabla no la tiene
        /// </summary>
        public static Habilidad Get(byte número) {
            Habilidad h;
            _Habilidades.TryGetValue(número, out h);
            return h;
        }

        private byte _Número;
        private string[] _Nombres = new string[PropiedadesAplicación.NumIdiomas];

        /// <summary>
        /// Número de la habilidad
        /// </summary>
        public byte Número {
            get { return _Número; }
        }

        /// <summary>
        /// Nombre de la habilidad en el idioma seleccionado en la configuración
        /// </summary>
        public string Nombre {
            get { return _Nombres[(byte)PropiedadesAplicación.Configuración.IdiomaHabilidad]; }
        }

        public Habilidad(byte número, string[] nombres) {
            _Número = número;
            _Nombres = nombres;
        }
    }
}
