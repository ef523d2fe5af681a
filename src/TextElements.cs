/*
 * Holds each collectible text's id and read flag, and moves the whole array to and from an XML
 * file with XmlSerializer. Save creates or overwrites the file; Load opens a file that must
 * already exist.
 */
using System.IO;
using System.Xml.Serialization;

/// <summary>
/// Which collectible texts were read, kept by WigoGame in texts.xml.
/// </summary>
public class TextElements {
	public TextElement[] Texts;

	/// <summary>
	/// XmlSerializer needs this public parameterless constructor to rebuild the object in Load.
	/// </summary>
	public TextElements() {
	}

	public TextElements(int _total) {
		Texts = new TextElement[_total];
		for(int i = 0; i < _total; i++) {
			Texts[i] = new TextElement();
		}
	}

	public void Save(string _path) {
		XmlSerializer serializer = new XmlSerializer(typeof(TextElements));
		using(FileStream stream = new FileStream(_path, FileMode.Create)) {
			serializer.Serialize(stream, this);
		}
	}

	public static TextElements Load(string _path) {
		XmlSerializer serializer = new XmlSerializer(typeof(TextElements));
		using(FileStream stream = new FileStream(_path, FileMode.Open)) {
			return serializer.Deserialize(stream) as TextElements;
		}
	}
}

public class TextElement {
	public int id;
	public bool viewed;
}
