/*
 * Keeps an undo/redo list of cloned snapshots with a cursor. SetValor appends a clone after the
 * cursor, dropping later snapshots; Deshacer and Rehacer move the cursor and raise events with the
 * snapshot just left as sender.
 */
using System;
using System.Collections.Generic;

namespace PokéLAB
{
	public class Historial
	{
		private ICloneable _Objeto = null;
		/// <summary>
		/// Reads the snapshot at the cursor, not the stored _Objeto.
		/// </summary>
		public ICloneable Objeto { get { if (_Historial.Count == 0) { return null; } return (ICloneable)_Historial[_Index]; } }

		public event EventHandler OnDeshacer;
		public event EventHandler OnRehacer;

		private List<object> _Historial = new List<object>();
		private int _Index = -1;
		public int Index { get { return _Index; } }

		public ICloneable this[int index]
		{
			get	{ return (ICloneable)_Historial[index]; }
		}
		
		public int Count { get { return _Historial.Count; } }
		
		public Historial(ICloneable o)
		{
			_Objeto = o;
			if (o != null)
			{
				_Historial.Add(o.Clone());
				_Index = 0;
			}
			else
			{
				_Index = -1;
			}
		}

		public void Clear()
		{
			_Index = -1;
			_Historial.Clear();
		}

		public void Deshacer()
		{
			// Index 0, or -1 when empty, leaves nothing to undo.
			if (_Index <= 0)
			{
				return;
			}
			
			_Index--;
			
			if (OnDeshacer != null)
			{
				OnDeshacer(_Historial[_Index+1], EventArgs.Empty);
			}
		}
		
		public void Rehacer()
		{
			if (_Index >= _Historial.Count - 1)
			{
				return;
			}
			
			_Index++;
			
			if (OnRehacer != null)
			{
				OnRehacer(_Historial[_Index-1], EventArgs.Empty);
			}
		}
		
		public void SetValor (ICloneable o)
		{
			// With three snapshots and _Index 0, entries 2 and 1 are removed, so the new clone
			// lands at index 1.
			if (_Historial.Count > _Index+1)
			{
				for (int i = _Historial.Count-1; i > _Index; i--)
				{
					_Historial.RemoveAt(i);
				}
			}

			_Historial.Add(o.Clone());
			_Index = _Historial.Count - 1;
		}
	}
}
