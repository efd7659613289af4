namespace LandaLin
{
    public class SalesAgent : BaseTemplate
    {
    }
}
