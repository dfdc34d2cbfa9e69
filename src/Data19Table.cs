/*
 * Table 19 of the index address table. Reference declares a field of this type and nothing loads
 * or reads it.
 */
namespace N14PK
{
    public class Data19Table
    {
    }
}
