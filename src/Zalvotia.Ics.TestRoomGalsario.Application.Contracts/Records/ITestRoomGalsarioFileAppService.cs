using System.Threading.Tasks;

namespace Zalvotia.Ics.TestRoomGalsario.Records;

public interface ITestRoomGalsarioFileAppService
{
    /// <summary>Writes the bytes under the module's file folder, at the given relative path.</summary>
    Task SaveAsync(string path, byte[] bytes);
}
