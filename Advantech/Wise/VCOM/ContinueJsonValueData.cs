/*
 * Plain holder with settable integers TIM and Nm and a parameterless constructor.
 */
namespace Advantech.WISE.VCOM
{
    public class ContinueJsonValueData
    {
        public int TIM { get; set; }
        public int Nm { get; set; }
        public ContinueJsonValueData()
        {

        }
    }
}
