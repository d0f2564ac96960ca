/*
 * A plain record of per-slot settings. Its constructor and InitialMember both set iModuleID to 99,
 * iChannel to -1, iAdamAiType to 0 and eight iRange entries to -1.
 */
namespace Adam5510S
{
    public class SlotInfo
    // Backup more information to reproduce the current module slot configurations.
    {
        public int		iModuleID;
        public int		iChannel;
        public int		iAdamAiType;

        public int[] iRange;

        public SlotInfo()
        {
            iModuleID		= 99;
            iChannel		= -1;
            iAdamAiType		= 0;
            iRange	= new int[8];

            for (int i=0; i<8; i++)
            {
                iRange[i]	= -1;
            }
        }

        /// <summary>
        /// Resets the existing iRange array in place, so iRange must still have at least eight
        /// entries.
        /// </summary>
        public void InitialMember()
        {
            iModuleID		= 99;
            iChannel		= -1;
            iAdamAiType		= 0;

            for (int i=0; i<8; i++)
            {
                iRange[i]	= -1;
            }
        }
    }
}
