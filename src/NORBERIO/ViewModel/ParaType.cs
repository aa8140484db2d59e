/*
 * Plain pair of an integer Id and a parameter type string.
 */
namespace NORBERIO.ViewModel
{
    public class ParaType
    {
        public int Id { get; set; }
        public string ParameterType { get; set; }
    }
}
