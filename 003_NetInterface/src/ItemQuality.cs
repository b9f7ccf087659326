// item.Quality; 7 is the "Broken" frame in UIUtil._ItemQualtiys
public enum ItemQuality
{
    Fragment = 7,
}
