/*
 * Edits one rule's logic type in place: the base dialog starts from the rule's current type, and
 * ApplyLogic writes the chosen type into the caller's shared rule array.
 */
using System;

namespace Advantech.AdamForm
{
	/// <summary>FormGCL_Logic for the ADAM-5000/TCP page's rules.</summary>
	public class FormAdam5000TCP_GCL_Logic : FormGCL_Logic
	{
		private Adam5000TCP_RuleClass[] m_Rules;
		private int m_IdxRule;

		public FormAdam5000TCP_GCL_Logic(Int32 i_IdxRule, ref Adam5000TCP_RuleClass[] i_Rules)
			: base(i_Rules[i_IdxRule].byLogicType)
		{
			m_IdxRule = i_IdxRule;
			m_Rules = i_Rules;
		}

		protected override void ApplyLogic(byte i_byLogicType)
		{
			m_Rules[m_IdxRule].byLogicType = i_byLogicType;
		}
	}
}
