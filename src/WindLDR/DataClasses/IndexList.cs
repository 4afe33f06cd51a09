/*
 * Keeps a list of integer indexes and sorts it again after each insertion, so GetIndex reads the
 * values in ascending order. Duplicates are kept.
 */
using System;
using System.Collections;

using WindLDR.CommonInterfaces.LadderCompiler;

namespace WindLDR.DataClasses
{	
	[Serializable]
	public class IndexList : IIndexList
	{
		private ArrayList m_arrlstIndexList = new ArrayList();

		public IndexList()
		{
		}

		public IndexList(int index)
		{
			AddIndex(index);
		}

		public void AddIndex(int index)
		{
			this.m_arrlstIndexList.Add(index);
			this.m_arrlstIndexList.Sort();
		}

		public int GetIndexCount()
		{
			return this.m_arrlstIndexList.Count;
		}

		/// <summary>
		/// Returns -1 for an indexNumber at or past Count. A negative indexNumber passes the check
		/// and makes the ArrayList throw.
		/// </summary>
		public int GetIndex(int indexNumber)
		{
			if ((this.m_arrlstIndexList.Count > 0) && (indexNumber < this.m_arrlstIndexList.Count))
				return (int)(this.m_arrlstIndexList[indexNumber]);
					
			return -1;
		}
	
		public bool HasMember(int index)
		{						
			for (int iCounter = 0; iCounter < this.m_arrlstIndexList.Count; iCounter++)
			{
				if ((int)this.m_arrlstIndexList[iCounter] == index)
					return true;
			}
			return false;
		}

		public void ClearIndexList()
		{			
			this.m_arrlstIndexList.Clear();			
		}

		/// <summary>
		/// Copies by adding each value again, so the clone is a separate list that ends in the same
		/// sorted order.
		/// </summary>
		public IIndexList Clone()
		{
			IIndexList clonedIndexList = new IndexList();
			for (int iCounter = 0; iCounter < this.m_arrlstIndexList.Count; iCounter++)
			{
				clonedIndexList.AddIndex(GetIndex(iCounter));
			}
			return clonedIndexList;
		}
	}
}
