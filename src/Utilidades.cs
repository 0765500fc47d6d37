/*
 * Provides text helpers: Simplificado normalizes a string for loose comparison, and the Enumerar
 * overloads join array elements with a separator. Each overload fills in defaults and passes the
 * work down, ending in one of two workers, for long[] or object[]. Overloads without a mask build
 * an all-true one. Overloads without identifiers pass an array of nulls, so no "id: " prefix
 * appears. byte[] and int[] input is copied into a long[] so that the long worker formats it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using System.Windows.Forms;

namespace PokéLAB
{
	public static class Utilidades
	{
		/// <summary>
		/// Elimina algunos signos de la cadena y la pasa a minúsculas
		/// </summary>
		/// <param name="cadena">Cadena a simplificar</param>
		/// <returns>Cadena resultatante</returns>
		public static string Simplificado(string cadena)
		{
			// Lowercasing runs first, so only the lowercase accented vowels need replacing. For
			// example, "Árbol (Alto)" becomes "árbol (alto)", then "árbolalto", then "arbolalto".
			// Other letters such as ñ and ü are kept, and a null argument throws.
			return
				cadena.ToLowerInvariant().
				Replace("\r", "").Replace("\t", "").Replace("\n", "").
				Replace("(", "").Replace(")", "").Replace(" ", "").Replace("'", "").
				Replace("á", "a").
				Replace("é", "e").Replace("í", "i").Replace("ó", "o").Replace("ú", "u");
		}

		/// <summary>
		/// Enumerar objetos con el separador indicado
		/// </summary>
		/// <param name="objetos">Objetos a enumerar</param>
		/// <param name="separador">Separador de los elementos</param>
		/// <returns></returns>
		public static string Enumerar(List<object> objetos, string separador)
		{
			// A null list gives "". Otherwise the list is copied to an array and handled by the
			// array overload.
			if (objetos == null) return "";

			return Enumerar(objetos.ToArray(), separador);
		}

		/// <summary>
		/// Enumerar objetos con el separador indicado
		/// </summary>
		/// <param name="objetos">Objetos a enumerar</param>
		/// <param name="separador">Separador de los elementos</param>
		/// <returns></returns>
		public static string Enumerar(object[] objetos, string separador)
		{
			if (objetos == null) return "";

			// An all-true mask means every element is included.
			bool[] Máscara = new bool[objetos.Length];
			for (int i = 0; i < Máscara.Length; i++)
				Máscara[i] = true;

			return Enumerar(objetos, Máscara, separador);
		}

		public static string Enumerar(byte[] objetos, string separador)
		{
			if (objetos == null) return "";

			bool[] Máscara = new bool[objetos.Length];
			for (int i = 0; i < Máscara.Length; i++)
				Máscara[i] = true;

			return Enumerar(objetos, Máscara, separador);
		}

		public static string Enumerar(long[] objetos, string separador)
		{
			if (objetos == null) return "";

			bool[] Máscara = new bool[objetos.Length];
			for (int i = 0; i < Máscara.Length; i++)
				Máscara[i] = true;

			return Enumerar(objetos, Máscara, separador);
		}

		public static string Enumerar(object[] objetos, bool[] máscara, string separador)
		{
			if (objetos == null) return "";

			// The new array holds only nulls, so the worker adds no identifier prefixes.
			object[] Identificadores = new object[objetos.Length];
			return Enumerar(objetos, máscara, Identificadores, separador);
		}

		public static string Enumerar(byte[] objetos, bool[] máscara, string separador)
		{
			if (objetos == null) return "";

			object[] Identificadores = new object[objetos.Length];
			return Enumerar(objetos, máscara, Identificadores, separador);
		}

		public static string Enumerar(long[] objetos, bool[] máscara, string separador)
		{
			if (objetos == null) return "";

			object[] Identificadores = new object[objetos.Length];
			return Enumerar(objetos, máscara, Identificadores, separador);
		}

		public static string Enumerar(byte[] objetos, bool[] máscara, object[] identificadores, string separador)
		{
			// Each byte is widened to long, so the single long worker formats every numeric
			// overload.
			long[] Vars = new long[objetos.Length];
			for (int i = 0; i < objetos.Length; i++)
				Vars[i] = objetos[i];

			return Enumerar(Vars, máscara, identificadores, separador);
		}

		public static string Enumerar(int[] objetos, bool[] máscara, object[] identificadores, string separador)
		{
			long[] Vars = new long[objetos.Length];
			for (int i = 0; i < objetos.Length; i++)
				Vars[i] = objetos[i];

			return Enumerar(Vars, máscara, identificadores, separador);
		}

		/// <summary>
		/// The mask and identificadores arrays must be at least as long as objetos, or indexing
		/// throws. For example, {5,7,9} with the mask {true,false,true}, the identifiers
		/// {"A",null,"C"} and ", " gives "A: 5, C: 9". An empty or all-false mask gives "".
		/// </summary>
		public static string Enumerar(long[] objetos, bool[] máscara, object[] identificadores, string separador)
		{
			if (objetos == null) return "";

			string Resultado = "";
			bool Primera = true;
			for (int i = 0; i < objetos.Length; i++)
				if (máscara[i])
				{
					// Primera makes the separator go only between included items, never before the
					// first one, even when leading items are masked out.
					if (!Primera)
						Resultado += separador;
					else Primera = false;

					Resultado +=
						(identificadores[i] == null ? "" : identificadores[i].ToString() + ": ") +
						objetos[i].ToString();
				}

			return Resultado;
		}

		/// <summary>
		/// Works the same as the long worker, but a null element at a position where the mask is
		/// true throws on ToString.
		/// </summary>
		public static string Enumerar(object[] objetos, bool[] máscara, object[] identificadores, string separador)
		{
			if (objetos == null) return "";

			string Resultado = "";
			bool Primera = true;
			for (int i = 0; i < objetos.Length; i++)
				if (máscara[i])
				{
					if (!Primera)
						Resultado += separador;
					else Primera = false;

					Resultado +=
						(identificadores[i] == null ? "" : identificadores[i].ToString() + ": ") +
						objetos[i].ToString();
				}

			return Resultado;
		}
	}
}
