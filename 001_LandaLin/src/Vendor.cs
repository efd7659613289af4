namespace LandaLin
{
    public class Vendor : BaseTemplate
    {
    }
}
