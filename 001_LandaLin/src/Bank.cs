namespace LandaLin
{
    public class Bank : BaseTemplate
    {
    }
}
