/*
 * Contract requiring a CreateFileRecord method that returns a FileRecord.
 */
namespace TalnoRio.FileIO
{
    interface IFileRecord
    {
        FileRecord CreateFileRecord();
    }
}
