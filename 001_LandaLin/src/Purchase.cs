namespace LandaLin
{
    public class Purchase : BaseTemplate
    {
    }
}
