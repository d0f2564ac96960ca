using System;
using System.Windows.Forms;

namespace Advantech.AdamForm
{
	public partial class FormGCL : Form
	{
		/// <summary>The rules a module keeps (the page's NUM_RULE).</summary>
		private const int MAX_NUM_RULES = NUM_RULE;

		/// <summary>
		/// Image indexes of the page's lists, as FormAdam5000TCP_GCL uses them: the outputs in
		/// imageListIO, the logic and condition pictures in imgList_Logic and imgList_Condition
		/// (the _C ones shown while the mouse is over the picture).
		/// </summary>
		private enum ePIC
		{
			eP_IdxAND = 0, eP_IdxOR = 1, eP_IdxAND_C = 2, eP_IdxOR_C = 3, eP_IdxNAND = 4, eP_IdxNOR = 5, eP_IdxNAND_C = 6, eP_IdxNOR_C = 7,
			eP_IdxExecPeriod = 1, eP_IdxSndToNextRule = 2, eP_Idx_Exec_C = 4, eP_Idx_Snd_C = 5,
			eP_IdxDO = 2, eP_IdxAO = 4, eP_IdxCtrDi = 5, eP_IdxDoPulse = 7, eP_IdxMsg = 8, eP_IdxTimer = 9,
			eP_IdxNone = 12, eP_IdxAuxFlag = 13, eP_IdxNull = 14, eP_IdxCtr = 15,
		}
	}
}
