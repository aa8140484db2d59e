namespace NORBERIO.ViewModels
{
    /// <summary>
    /// Class represents AndroidViewModel class which contains properties
    /// </summary>
    public class AndroidViewModel
    {

    }
}
