namespace LandaLin
{
    public class SalesReturn : BaseTemplate
    {
    }
}
