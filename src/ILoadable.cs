/*
 * Contract for a file that opens and saves by filename and exposes Ogg streams by integer number.
 */
namespace Spracheditor {
	interface ILoadable {
		void Open(string filename);
		void Save(string filename);
		AOggStream OggStream(int no);
		string Filename();
		string Fullpath();
		string OggStreamDescription(int no);
		string OggStreamIdentifier(int no);
		int Length();
		int Count();
		string Identifier();
	}
}
