// Stand-in for the datastore's web-reference type, which can't be had here.
namespace Velneto.RISr2.Datastore.WebReference {
    public class DataSetContainer {
    }
}
