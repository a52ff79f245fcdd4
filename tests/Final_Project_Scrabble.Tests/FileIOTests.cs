/*
 * Writes a record of type "Player" with two data fields through RecordWriter into memory and
 * checks that RecordReader reads it back equal, and that a further read at the end of the data
 * returns null. It also checks that data which ends after a type line and a single field makes
 * GetRecord throw InvalidDataException.
 */
using System.Collections.Generic;
using System.IO;
using TalnoRio.FileIO;
using Xunit;

namespace Final_Project_Scrabble.Tests
{
    public class FileIOTests
    {
        [Fact]
        public void WrittenRecordReadsBackThenEndOfFileGivesNull()
        {
            MemoryStream stream = new MemoryStream();
            StreamWriter sw = new StreamWriter(stream);
            new RecordWriter(sw).WriteRecord(new FileRecord("Player", new List<string> { "Ann", "12" }));
            // Flush pushes the writer's buffer into the stream, and rewinding lets the reader
            // start at the first byte. Without either step, the reader would find nothing.
            sw.Flush();
            stream.Position = 0;

            RecordReader reader = new RecordReader(new StreamReader(stream));
            FileRecord record = reader.GetRecord();

            Assert.Equal("Player", record.RecordType);
            Assert.Equal(new List<string> { "Ann", "12" }, record.Data);
            Assert.Null(reader.GetRecord());
        }

        [Fact]
        public void FileEndingInsideARecordThrows()
        {
            // The bytes hold a type line and one data line, then end, and the test expects that
            // cut-off record to throw rather than come back partly filled.
            RecordReader reader = new RecordReader(new StreamReader(new MemoryStream(System.Text.Encoding.UTF8.GetBytes("Player\nAnn\n"))));

            Assert.Throws<InvalidDataException>(() => reader.GetRecord());
        }
    }
}
