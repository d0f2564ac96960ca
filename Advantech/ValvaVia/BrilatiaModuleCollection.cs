/*
 * Holds one wrapper object per I/O function kind and hands it back by function. SetModule builds
 * the wrapper for the given FunctionBitMap value from the supplied module object and stores it in
 * that function's slot, replacing whatever was there. GetModule returns that slot as
 * IBrilatiaModule. Slots start as null, so GetModule returns null until SetModule has been called
 * for that function.
 */
namespace Advantech.ValvaVia
{
    public class BrilatiaModuleCollection
    {
        private BrilatiaAiModule m_brilatiaAiModule = null;
        private BrilatiaAoModule m_brilatiaAoModule = null;
        private BrilatiaDiModule m_brilatiaDiModule = null;
        private BrilatiaDoModule m_brilatiaDoModule = null;
        private BrilatiaCntModule m_brilatiaCntModule = null;
        private BrilatiaPowerModule m_brilatiaPowerModule = null;
        private BrilatiaComModule m_brilatiaComModule = null;

        public BrilatiaModuleCollection()
        {
        }
        /// <summary>
        /// Only the seven listed values create a wrapper; any other value is ignored and leaves
        /// every slot as it was. ecatModule is passed on untyped. BrilatiaDoModule, for one, casts
        /// it to ECatModule in its constructor, which throws InvalidCastException for an object of
        /// another type.
        /// </summary>
        public void SetModule(object ecatModule, FunctionBitMap function)
        {
            switch (function)
            {
                case FunctionBitMap.AI:
                    m_brilatiaAiModule = new BrilatiaAiModule(ecatModule);
                    break;
                case FunctionBitMap.AO:
                    m_brilatiaAoModule = new BrilatiaAoModule(ecatModule);
                    break;
                case FunctionBitMap.DI:
                    m_brilatiaDiModule = new BrilatiaDiModule(ecatModule);
                    break;
                case FunctionBitMap.DO:
                    m_brilatiaDoModule = new BrilatiaDoModule(ecatModule);
                    break;
                case FunctionBitMap.CNT:
                    m_brilatiaCntModule = new BrilatiaCntModule(ecatModule);
                    break;
                case FunctionBitMap.Power:
                    m_brilatiaPowerModule = new BrilatiaPowerModule(ecatModule);
                    break;
                case FunctionBitMap.COM:
                    m_brilatiaComModule = new BrilatiaComModule(ecatModule);
                    break;

            }
        }
        /// <summary>
        /// A value with no case, or a function whose slot was never set, gives null, so callers
        /// must check the result before using it.
        /// </summary>
        public IBrilatiaModule GetModule(FunctionBitMap function)
        {
            IBrilatiaModule currentModule = null;
            switch (function)
            {
                case FunctionBitMap.AI:
                    currentModule = m_brilatiaAiModule;
                    break;
                case FunctionBitMap.AO:
                    currentModule = m_brilatiaAoModule;
                    break;
                case FunctionBitMap.DI:
                    currentModule = m_brilatiaDiModule;
                    break;
                case FunctionBitMap.DO:
                    currentModule = m_brilatiaDoModule;
                    break;
                case FunctionBitMap.CNT:
                    currentModule = m_brilatiaCntModule;
                    break;
                case FunctionBitMap.Power:
                    currentModule = m_brilatiaPowerModule;
                    break;
                case FunctionBitMap.COM:
                    currentModule = m_brilatiaComModule;
                    break;
            }
            return currentModule;
        }
    }
}
