namespace NorneNo
{
    public partial class Resource
    {
        public partial class Id
        {
            public const int llProgress = 0x7f050000;
        }
        public partial class Layout
        {
            public const int splash_screen = 0x7f030000;
        }
    }
}
