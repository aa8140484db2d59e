/*
 * Declares an empty public model class that currently carries no data.
 */
namespace GallaVex.Models
{
    public class AgentVoucherBillList
    {
    }
}
