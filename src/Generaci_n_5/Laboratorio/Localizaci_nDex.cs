/*
 * Loads a tab-separated table of location IDs, each with two names, from an embedded resource into
 * a shared static array, and looks entries up by ID. Cargar must run before Buscar or
 * Localizaciones are used, since the array stays null until then. Each entry shows the name chosen
 * by the configured localization language.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PokéLAB.Properties;

namespace PokéLAB.Generación_5.Laboratorio
{
    public class LocalizaciónDex
    {
        private static bool _Cargado = false;
        public static bool Cargado
        {
            get { return _Cargado; }
        }

        protected static LocalizaciónPokémon[] _Localizaciones;
        public static LocalizaciónPokémon[] Localizaciones
        {
            get { return _Localizaciones; }
        }

        public LocalizaciónDex()
        {
        }

        public static void Cargar()
        {
            List<LocalizaciónPokémon> tmpLocalizaciones = new List<LocalizaciónPokémon>();
            string[] líneas = Resources.localizaciones_pkm.Split("\n".ToCharArray());
            for (uint i = 0; i < líneas.Length; i++)
            {
                // Each line needs at least three tab-separated fields with an integer first;
                // otherwise the conversion or indexing throws and nothing is stored.
                string[] campos = líneas[i].Split("\t".ToCharArray());
                tmpLocalizaciones.Add(new LocalizaciónPokémon((Convert.ToInt32(campos[0])), new string[] { campos[1], campos[2] }));
            }
            // The array and the flag are set only after every line has parsed.
            _Localizaciones = tmpLocalizaciones.ToArray();
            _Cargado = true;
        }

        public static LocalizaciónPokémon Buscar(int id)
        {
            int i = 0;
            // Linear scan that returns the first matching ID, or null when none matches.
            while (i < _Localizaciones.Length)
            {
                if (_Localizaciones[i].ID == id)
                    return _Localizaciones[i];
                i++;
            }
            return null;
        }
    }

    public class LocalizaciónPokémon
    {
        private int _ID = -1;
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private string[] _Nombres = new string[PropiedadesAplicación.NumIdiomas];
        public string Nombre
        {
            // The language value is used as an index, so entries built by Cargar only accept 0 or
            // 1.
            get { return Nombres[((byte)PropiedadesAplicación.Configuración.IdiomaLocalización)]; }
        }
        public string[] Nombres
        {
            get { return _Nombres; }
        }

        public LocalizaciónPokémon(int id, string[] nombres)
        {
            _ID = id;
            _Nombres = nombres;
        }

        public override string ToString()
        {
            return Nombres[((byte)PropiedadesAplicación.Configuración.IdiomaLocalización)];
        }
    }
}
