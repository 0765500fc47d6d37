using System;
using System.Collections.Generic;
using PokéLAB.Properties;

namespace PokéLAB.Generación_5 {
    /// <summary>
    /// Tabla de los objetos cargada de los recursos
    /// </summary>
    public class Objetodex {
        private static bool _Cargado = false;
        public static bool Cargado {
            get { return _Cargado; }
        }

        private static Dictionary<uint, Objeto> _Objetos;

        /// <summary>
        /// Carga los objetos de los recursos, uno por línea: número, nombre en español e inglés y precio
        /// </summary>
        public static void Cargar() {
            Dictionary<uint, Objeto> tmpObjetos = new Dictionary<uint, Objeto>();
            foreach (string línea in Resources.objetos.Split('\n')) {
                string[] campos = línea.Split('\t');
                tmpObjetos.Add(Convert.ToUInt32(campos[0]), new Objeto(Convert.ToUInt32(campos[0]), new string[] { campos[1], campos[2] }, Convert.ToUInt32(campos[3])));
            }
            _Objetos = tmpObjetos;
            _Cargado = true;
        }

        /// <summary>
        /// Devuelve el objeto con el número indicado o null si la tabla no lo tiene
        /// </summary>
        public static Objeto Get(uint número) {
            Objeto o;
            _Objetos.TryGetValue(número, out o);
            return o;
        }
    }

    /// <summary>
    /// Objeto del juego
    /// </summary>
    public class Objeto {
        private uint _Número;
        private string[] _Nombres = new string[PropiedadesAplicación.NumIdiomas];
        private uint _Precio;

        /// <summary>
        /// Número del objeto
        /// </summary>
        public uint Número {
            get { return _Número; }
        }

        /// <summary>
        /// Nombre del objeto en el idioma seleccionado en la configuración
        /// </summary>
        public string Nombre {
            get { return _Nombres[(byte)PropiedadesAplicación.Configuración.IdiomaObjeto]; }
        }

        /// <summary>
        /// Precio del objeto en la tienda
        /// </summary>
        public uint Precio {
            get { return _Precio; }
        }

        public Objeto(uint número, string[] nombres, uint precio) {
            _Número = número;
            _Nombres = nombres;
            _Precio = precio;
        }

        /// <summary>
        /// Devuelve el nombre del objeto
        /// </summary>
        public override string ToString() {
            return Nombre;
        }
    }
}
