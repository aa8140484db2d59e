namespace NORBERIO.ViewModels
{
    /// <summary>
    /// Class represents BranchAccountingViewModel class which contains properties
    /// </summary>
    public class BranchAccountingViewModel
    {

    }
}
