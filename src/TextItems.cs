/*
 * Holds the game's texts in Spanish and English and serves one entry at a time, chosen by a
 * numeric id. Awake reads the saved language through WigoGame.getLanguage, publishes the instance
 * in the static txt and creates the empty page list, so setId can only be called after Awake has
 * run. Each setId call clears title, text and strings, fills title and text from the block
 * matching the id in the current language, and then breaks positive-id texts into pages of three
 * lines. Callers such as TextsCall read the three outputs right after setId, before another call
 * replaces them.
 */
using UnityEngine;
using System.Collections.Generic;

public class TextItems : MonoBehaviour
{
	/// <summary>
	/// Static handle to the live instance, assigned in Awake and set to null in OnDestroy. Other
	/// scripts reach the texts through it, so it is null before any instance has woken and after
	/// the instance is destroyed.
	/// </summary>
	public static TextItems txt;
	/// <summary>
	/// The two supported languages. lEs is the first member, so it is the enum's default value.
	/// Every entry in setId has exactly one branch for each member.
	/// </summary>
	public enum lang{ lEs, lEn }
	/// <summary>
	/// Selects which of each entry's two strings setId uses. Awake sets it from the saved value,
	/// and setLanguage can change it later.
	/// </summary>
	public lang language;
	
	/// <summary>
	/// Heading for the current entry, such as a book prefix or a speaker label. Entries that set no
	/// heading leave it empty, because setId clears it before matching the id.
	/// </summary>
	public string title;
	/// <summary>
	/// Full text of the current entry. Lines are separated by newline characters, and text2Strings
	/// builds its pages from them.
	/// </summary>
	public string text;
	/// <summary>
	/// Pages built from text for positive ids, each with up to three lines and each ending in a
	/// newline. It stays empty for zero and negative ids, because text2Strings returns before
	/// splitting them.
	/// </summary>
	public List<string> strings;
	
	//Special strings
	string greenBookEn = "GREEN BOOK:";
	/// <summary>
	/// Title prefixes for the five book series, one for each language. Each book entry in setId
	/// assigns the one that matches language as its title.
	/// </summary>
	string greenBookEs = "LIBRO VERDE:";
	string blueBookEn = "BLUE BOOK:";
	string blueBookEs = "LIBRO AZUL:";
	string redBookEn = "RED BOOK:";
	string redBookEs = "LIBRO ROJO:";
	string blackBookEn = "BLACK BOOK:";
	string blackBookEs = "LIBRO NEGRO:";
	string purpleBookEn = "PURPLE BOOK:";
	string purpleBookEs = "LIBRO MORADO:";
	
	/// <summary>
	/// The saved language is read first, so the first setId call already uses it. The instance is
	/// published next, and then the outputs are reset.
	/// </summary>
	void Awake()
	{
		getSavedLanguage();
		txt = this;
		// The list has to exist before setId runs, because clear and text2Strings both use it
		// without a null check.
		strings = new List<string>();
		title = string.Empty;
		text = string.Empty;
	}
	
	void OnDestroy()
	{
		// Removes the static reference so that no caller keeps using a destroyed component through
		// txt.
		txt = null;
	}
	
	/// <summary>
	/// Converts the stored integer into the lang enum through setLanguage.
	/// </summary>
	void getSavedLanguage()
	{	
		// A stored 0 selects English and a stored 1 selects Spanish. Any other value matches
		// neither test, so language keeps the value it already had: the serialized one or, failing
		// that, lEs as the enum's first member.
		int l = WigoGame.getLanguage(); //Get int language
		if(l == 0) { setLanguage(lang.lEn); }
		if(l == 1) { setLanguage(lang.lEs); }
	}
	
	/// <summary>
	/// Resets all three outputs so nothing from the previous entry survives into the next one. The
	/// existing list is emptied rather than replaced, so any code holding a reference to strings
	/// sees it empty.
	/// </summary>
	void clear()
	{
		title = string.Empty;
		text = string.Empty;
		strings.Clear();
	}
	
	/// <summary>
	/// Splits _txt on newlines and groups the pieces three at a time into strings, adding a newline
	/// after every piece. For example, "a\nb\nc\nd" splits into four pieces. a, b and c fill the
	/// page "a\nb\nc\n", which is stored when the counter reaches three. d then starts a new page
	/// "d\n", which is stored because d is the last piece. Blank lines count as pieces and use up a
	/// slot.
	/// </summary>
	void text2Strings(string _txt, int _id)
	{
		// Zero and negative ids produce no pages, so for them only text carries the result. An
		// unlisted positive id still reaches the loop with empty text, which splits into one empty
		// piece and yields a single page that holds only a newline.
		if(_id <= 0) { return; }
		// Newline is both the delimiter removed by Split and the terminator added back after each
		// piece, so the line breaks inside a page match the source text.
		char separator = '\n'; //\n
		string page = string.Empty;
		string str = string.Empty;
		// Number of pieces in the page being built. It is reset to zero each time a page is
		// stored.
		int ptrStrings = 0;//Pointer for strings
			
		/*Split text into an array by delimiter*/
		string[] txtArray = _txt.Split(separator);
		ptrStrings = 0;
			
		// Each piece goes through the full-page check first and the last-piece check second, and
		// that order is what keeps a final full page from being stored twice.
		for (int i=0; i<txtArray.Length; i++)
		{
				
			//Reconstruct the string
			str = txtArray[i];
			// The counter, not the page length, decides when a page is full, so a very long line
			// still counts as only one of the three.
			page = page + str + separator;
			ptrStrings++;
				
			// Storing the page and resetting the counter here means the last-piece check sees zero
			// when the text ends exactly on a page boundary. Six pieces therefore give two pages
			// and no empty extra.
			if(ptrStrings >= 3)
			{
				//Add to list
				strings.Add(page);
				page = string.Empty;
				ptrStrings = 0;
			}
				
			//If this is the latest item and we haven't add it yet, add it
			if(i == (txtArray.Length - 1) && ptrStrings != 0)
			{
				// Reached only for a final page of one or two pieces. For example, seven pieces
				// give pages of three, three and one.
				strings.Add(page);
			}
		}
	}
	
	public void setLanguage(lang _l)
	{
		// Only stores the choice. Entries already loaded keep their old language until setId is
		// called again.
		language = _l;
	}
	
	/// <summary>
	/// Loads entry _id in the current language. It clears the outputs and runs the id through a
	/// chain of independent if blocks; at most one matches, because each id appears in one block
	/// only. It then pages the text. An id that matches no block leaves title and text empty.
	/// </summary>
	public void setId(int _id)
	{
		// Clearing first is what makes entries without a title show an empty heading instead of
		// the previous entry's one.
		clear();
		
		/* Dynamic Texts */
		
		if(_id == -4)
		{
			// Short lines for object interactions, ids -4 to -11. They set only text and never
			// title.
			if(language == lang.lEs) { text = "La hora es "; }
			if(language == lang.lEn) { text = "Time is "; }
		}
		if(_id == -5)
		{
			if(language == lang.lEs) { text = "Nada dentro."; }
			if(language == lang.lEn) { text = "Nothing inside."; }
		}
		
		if(_id == -6)
		{
			if(language == lang.lEs) { text = "Hoy luces bien."; }
			if(language == lang.lEn) { text = "Today you look fine."; }
		}
		
		if(_id == -7)
		{
			if(language == lang.lEs) { text = "Sólo es una estatua."; }
			if(language == lang.lEn) { text = "It is just a statue."; }
		}
		
		if(_id == -8)
		{
			if(language == lang.lEs) { text = "Un retrato de un señor."; }
			if(language == lang.lEn) { text = "It is a man's picture."; }
		}
		
		if(_id == -9)
		{
			if(language == lang.lEs) { text = "Un retrato de un mago."; }
			if(language == lang.lEn) { text = "It is a wizard's picture."; }
		}
		
		if(_id == -10)
		{
			if(language == lang.lEs) { text = "Nada interesante dentro."; }
			if(language == lang.lEn) { text = "Nothing interesting inside."; }
		}
		
		if(_id == -11)
		{
			if(language == lang.lEs) { text = "Encontraste un switch."; }
			if(language == lang.lEn) { text = "You found a switch."; }
		}
		
		
		/*Room names*/
		
		if(_id == -201)
		{
			// Room names, ids -201 to -211, again text only. Like every negative id they are never
			// paged, so the result exists only in text.
			if(language == lang.lEs) { text = "Introducción"; }
			if(language == lang.lEn) { text = "Introduction"; }
		}
		
		if(_id == -202)
		{
			if(language == lang.lEs) { text = "El Apostador"; }
			if(language == lang.lEn) { text = "The Gambler"; }
		}
		
		if(_id == -203)
		{
			if(language == lang.lEs) { text = "Pedestal de Acero"; }
			if(language == lang.lEn) { text = "Iron Stand"; }
		}
		
		if(_id == -204)
		{
			if(language == lang.lEs) { text = "La marcha"; }
			if(language == lang.lEn) { text = "The march"; }
		}
		
		if(_id == -205)
		{
			if(language == lang.lEs) { text = "El Momento"; }
			if(language == lang.lEn) { text = "The Moment"; }
		}
		
		if(_id == -206)
		{
			if(language == lang.lEs) { text = "Reflejo"; }
			if(language == lang.lEn) { text = "Reflection"; }
		}
		
		if(_id == -207)
		{
			if(language == lang.lEs) { text = "Sala de Arme"; }
			if(language == lang.lEn) { text = "Sala de Arme"; }
		}
		
		if(_id == -208)
		{
			if(language == lang.lEs) { text = "El comodín"; }
			if(language == lang.lEn) { text = "The joker"; }
		}
		
		if(_id == -209)
		{
			if(language == lang.lEs) { text = "Los Caídos"; }
			if(language == lang.lEn) { text = "The Fallen"; }
		}
		
		if(_id == -210)
		{
			if(language == lang.lEs) { text = "Reinas"; }
			if(language == lang.lEn) { text = "Queens"; }
		}
		
		if(_id == -211)
		{
			if(language == lang.lEs) { text = "Sala Luonto"; }
			if(language == lang.lEn) { text = "Luonto Hall"; }
		}

		
		/* Titlescreen Dynamic Texts */
		
		if(_id == -101)
		{
			// Title screen labels, ids -101 to -111 plus -120, with no title. Each label has its
			// own wording in each language rather than a shared string.
			if(language == lang.lEs) { text = "Nuevo juego"; }
			if(language == lang.lEn) { text = "New game"; }
		}
		
		if(_id == -102)
		{
			if(language == lang.lEs) { text = "Continuar"; }
			if(language == lang.lEn) { text = "Continue"; }
		}
		
		if(_id == -103)
		{
			if(language == lang.lEs) { text = "Reintentar"; }
			if(language == lang.lEn) { text = "Retry"; }
		}
		
		if(_id == -104)
		{
			if(language == lang.lEs) { text = "Libros"; }
			if(language == lang.lEn) { text = "Books"; }
		}
		
		if(_id == -105)
		{
			if(language == lang.lEs) { text = "Salir"; }
			if(language == lang.lEn) { text = "Quit"; }
		}
		
		if(_id == -106)
		{
			if(language == lang.lEs) { text = "Ing / Esp"; }
			if(language == lang.lEn) { text = "Spa / Eng"; }
		}
		
		if(_id == -107)
		{
			if(language == lang.lEs) { text = "Música:"; }
			if(language == lang.lEn) { text = "Music:"; }
		}
		
		if(_id == -108)
		{
			if(language == lang.lEs) { text = "Sonido:"; }
			if(language == lang.lEn) { text = "Sound FX:"; }
		}
		
		if(_id == -109)
		{
			if(language == lang.lEs) { text = "Sí"; }
			if(language == lang.lEn) { text = "On"; }
		}
		
		if(_id == -110)
		{
			if(language == lang.lEs) { text = "No"; }
			if(language == lang.lEn) { text = "Off"; }
		}
		
		if(_id == -111)
		{
			if(language == lang.lEs) { text = "Opciones"; }
			if(language == lang.lEn) { text = "Settings"; }
		}
		
		if(_id == -120)
		{
			if(language == lang.lEs) { text = "Regresar"; }
			if(language == lang.lEn) { text = "Back"; }
		}
		

		/*Special Texts*/
		
		if(_id == -1000)
		{
			// Closing message for id -1000. Its blank lines are consecutive newlines, and because
			// the id is negative it stays unpaged in text.
			if(language == lang.lEs) { text = "Gracias por jugar.\n\nPodrás continuar esta aventura\ncomprando el juego completo...\n\nwww.nimbusforge.example"; }
			if(language == lang.lEn) { text = "Thank you for playing.\n\nYou can continue this adventure\nby purchasing the full game...\n\nwww.nimbusforge.example"; }
		}
		
		if(_id == -31)
		{
			// Scene texts -31 to -36 span several lines but, like every negative id, are not split
			// into pages. They are separate from the book entries 31 to 36, which only share the
			// absolute value.
			if(language == lang.lEs) { text = "- Mi esposa fue raptada y\nllevada a lo alto del cielo...\n\n- Se la llevó un vestido mágico\nque días atrás le regaló una\nmisteriosa hada."; }
			if(language == lang.lEn) { text = "- My wife was kidnapped and\ntaken up to the skies...\n\n- The responsible was a magic\ndress gifted by a mysterious\nfairy."; }
		}
		
		if(_id == -32)
		{
			if(language == lang.lEs) { text = "- Estoy en la torre Enigma, la\ntorre más alta conocida en el\ncontinente. Confío que en lo\nalto de la torre encontraré la\nmanera de dar con ella."; }
			if(language == lang.lEn) { text = "- I am at Enigma tower, the\ntallest building known in the\ncontinent. I trust that at the\ntop of the tower I will find\nthe way to her."; }
		}
		
		if(_id == -33)
		{
			if(language == lang.lEs) { text = "- En tiempos de guerra comienza\nmi historia, soy Wigo, un orco\ncomún con una gran desgracia.\n \n- Nada me impedirá rescatarla..."; }
			if(language == lang.lEn) { text = "- In war times my story begins,\nI am Wigo, a common orc with a\nterrible misfortune.\n \n- Nothing will stop me..."; }
		}
		
		if(_id == -34)
		{
			if(language == lang.lEs) { text = "- Ahora que he recuperado a mi\nesposa y el rey a su hija los\nataques hacia los orcos han\ncesado..."; }
			if(language == lang.lEn) { text = "- Now that I am with my wife\nand the king with his daughter\nthe attacks to the orcs have\nfinished..."; }
		}
		
		if(_id == -35)
		{
			if(language == lang.lEs) { text = "- Los verdaderos culpables\nrecibirán su castigo...\n\n- Nosotros buscaremos un lugar\nlejano dónde vivir en paz..."; }
			if(language == lang.lEn) { text = "- The real culprits will be\npunished...\n\n- We will look a far distant \nplace to live in peace..."; }
		}
		
		if(_id == -36)
		{
			if(language == lang.lEs) { text = "- Tal vez aquella colina de la\nleyenda del gigante muerto sea\nbuen lugar...\n\n- ¡Hasta la próxima!"; }
			if(language == lang.lEn) { text = "- Maybe that hill with the\nlegend about the dead giant\nwould be good...\n\n- See you soon!"; }
		}
		
		/*Green Book*/
		
		if(_id == 1)
		{
			// Book entries run from 1 to 40 in five series: 1 to 7 green, 8 to 14 black, 15 to 23
			// blue, 24 to 33 purple and 34 to 40 red. Each one sets title from the matching prefix
			// field, and its text is paged three lines at a time.
			if(language == lang.lEs) { title = greenBookEs; text = "Los orcos de clase media son\nla clase trabajadora, en su\nmayoría honrados y\ntrabajadores."; }
			// The English text here has three lines, so it yields exactly one page ending in a
			// newline. The Spanish text above has four lines and yields a three-line page plus a
			// one-line page.
			if(language == lang.lEn) { title = greenBookEn; text = "Middle class orcs are the\nworking class, most are honest\nand hardworking."; }
		}
		
		if(_id == 2)
		{
			if(language == lang.lEs) { title = greenBookEs; text = "Algunos dicen que los\ninventores de las campanas\nfueron los enanos, otros dicen\nque fueron los elfos..."; }
			if(language == lang.lEn) { title = greenBookEn; text = "Some say the inventors of the\nbells were dwarves, others say\nit was the elves..."; }
		}
		
		if(_id == 3)
		{
			if(language == lang.lEs) { title = greenBookEs; text = "Cuenta la leyenda que ese cerro\nalguna vez fue uno de los\ngigantes del mundo que decidió \nreposar y morir ahí."; }
			if(language == lang.lEn) { title = greenBookEn; text = "Legend says that hill once was\none of the giants of the world\nwho decided to rest and die\nthere."; }
		}
		
		if(_id == 4)
		{
			if(language == lang.lEs) { title = greenBookEs; text = "Nadie sabe ni se explica\nel origen del pilar que llora\nen la vieja iglesia Effeid."; }
			if(language == lang.lEn) { title = greenBookEn; text = "Nobody knows and nobody can\nexplain the origin of the\ncrying pillar in the old\nEffeid church."; }
		}
		
		if(_id == 5)
		{
			if(language == lang.lEs) { title = greenBookEs; text = "Los ogros eran seres solitarios\nque vagaban por los bosques,\nhace muchos años que no se ha\nvisto uno solo..."; }
			if(language == lang.lEn) { title = greenBookEn; text = "Ogres were solitary creatures\nthat lived in the forests,\nthere has not been seen one\nin years..."; }
		}
		
		if(_id == 6)
		{
			if(language == lang.lEs) { title = greenBookEs; text = "Las mejores pipas de la región\nestan hechas con brezo del\nbosque Baiart."; }
			if(language == lang.lEn) { title = greenBookEn; text = "The best pipes of the region\nare made from Baiart briar."; }
		}
		
		if(_id == 7)
		{
			if(language == lang.lEs) { title = greenBookEs; text = "El gran bosque Baiart parece\nsolitario pero definitivamente\nno lo está."; }
			if(language == lang.lEn) { title = greenBookEn; text = "The great Baiart forest seems\nlonely but definitely it is\nnot."; }
		}

		
		/*Black Book*/
		
		if(_id == 8)
		{
			// Black book series, ids 8 to 14. This entry has six Spanish lines and five English
			// lines, so both give two pages: three plus three, and three plus two.
			if(language == lang.lEs) { title = blackBookEs; text = "Las reuniones donde las brujas\njuntan su magia y poder para\nlograr cosas excepcionales son\nexactamente a las 12:00 horas,\na las 15:00 horas y a las\n18:00 horas."; }
			if(language == lang.lEn) { title = blackBookEn; text = "The witch meetings where they\ngather their magic and amazing\nthings happen are exactly at\n12:00 hours, 15:00 hours and\n18:00 hours."; }
		}
		
		if(_id == 9)
		{
			if(language == lang.lEs) { title = blackBookEs; text = "Hace mucho, mucho tiempo, más\ntiempo que el que alguien pueda\nrecordar, existía una hermosa\nhada, ésta era la más hermosa\nentre las hadas, su nombre era\nCoronya."; }
			if(language == lang.lEn) { title = blackBookEn; text = "A long long time ago, longer\nthan anyone can remember,\nthere was a beauty fairy,\nshe was the most beautiful\namong the fairies, her name\nwas Coronya."; }
		}
		
		if(_id == 10)
		{
			if(language == lang.lEs) { title = blackBookEs; text = "El espíritu atrapado en la\ntorre alguna vez fue el hombre\nmás poderoso sobre la tierra...\nQué terrible historia..."; }
			if(language == lang.lEn) { title = blackBookEn; text = "The spirit trapped in the tower\nwas, once, the most powerful\nman on earth.\nWhat a terrible story..."; }
		}
		
		if(_id == 11)
		{
			if(language == lang.lEs) { title = blackBookEs; text = "Había un mago muy poderoso\nque le gustaba ver nada más\nque a sí mismo reflejado en\nel agua."; }
			if(language == lang.lEn) { title = blackBookEn; text = "There was a poweful wizard\nwho liked to see nothing but\nhimself reflected in water."; }
		}
		
		if(_id == 12)
		{
			if(language == lang.lEs) { title = blackBookEs; text = "Las hadas son criaturas\nmágicas que pueden adoptar\ndiferentes formas."; }
			if(language == lang.lEn) { title = blackBookEn; text = "Fairies are magical creatures\nthat can take different shapes."; }
		}
		
		if(_id == 13)
		{
			if(language == lang.lEs) { title = blackBookEs; text = "Hay veces que lleva un tiempo\npara que los muertos\ncomprendan su nueva condición."; }
			if(language == lang.lEn) { title = blackBookEn; text = "Sometimes it takes some time\nfor the deceased to understand\nits new condition."; }
		}
		
		if(_id == 14)
		{
			if(language == lang.lEs) { title = blackBookEs; text = "Dice la leyenda que la torre\nen sus inicios era soportada\npor ocho elefantes blancos."; }
			if(language == lang.lEn) { title = blackBookEn; text = "Legend says that at the\nbeginning the tower was\nsupported by eight white\nelephants."; }
		}
		
		
		/*Blue Book*/
		
		if(_id == 15)
		{
			// Blue book series, ids 15 to 23, titled with the blue prefix fields.
			if(language == lang.lEs) { title = blueBookEs; text = "Algunas veces las personas son\nmás inteligentes si evitan\ntomar retos contra su\ninteligencia."; }
			if(language == lang.lEn) { title = blueBookEn; text = "An intelligence challenge\nsometimes shows a man how\nsmart he would have been not\nto have taken it..."; }
		}
		
		if(_id == 16)
		{
			if(language == lang.lEs) { title = blueBookEs; text = "Un viejo jugador decía:\n'La buena suerte dura muy poco\nhay que aprovechar cuando\nllega'."; }
			if(language == lang.lEn) { title = blueBookEn; text = "An old gambler used to say that\ngood luck lasts just a little.\nUse it when it comes."; }
		}
		
		if(_id == 17)
		{
			if(language == lang.lEs) { title = blueBookEs; text = "Al principio necesitas un\ncorazón y un diamante, al final\nun basto y una espada."; }
			if(language == lang.lEn) { title = blueBookEn; text = "In the beginning you need a\nheart and a diamond, by the\nend a club and a spade."; }
		}
		
		if(_id == 18)
		{
			if(language == lang.lEs) { title = blueBookEs; text = "El orden del universo es como\nla música, debe existir para\nque haya armonía."; }
			if(language == lang.lEn) { title = blueBookEn; text = "The order of the universe is\nlike music, must exist for\nthere to be harmony."; }
		}
		
		if(_id == 19)
		{
			// The two languages need not keep the same line count. Here five Spanish lines give
			// pages of three and two, while six English lines give two full pages.
			if(language == lang.lEs) { title = blueBookEs; text = "Devora todas las cosas:\naves, bestias, plantas, flores;\nroe el hierro, muerde el acero,\nmata reyes, arruina ciudades\ny derriba las altas montañas."; }
			if(language == lang.lEn) { title = blueBookEn; text = "This thing all things devours\nBirds, beasts, trees, flowers\nGnaws iron, bites steel\nGrinds hard stones to meal\nSlays king, ruins town\nAnd beats mountain down."; }
		}
		
		if(_id == 20)
		{
			if(language == lang.lEs) { title = blueBookEs; text = "La leyenda dice que los espejos\nson artefactos mágicos que\naumentan el ego."; }
			if(language == lang.lEn) { title = blueBookEn; text = "Legend says that mirrors are\nmagic items that increase the\nego."; }
		}
		
		if(_id == 21)
		{
			if(language == lang.lEs) { title = blueBookEs; text = "Es bueno interactuar con todas\nlas cosas, hay que ser curioso."; }
			if(language == lang.lEn) { title = blueBookEn; text = "It is good to interact with\nall things, you have to be\ncurious."; }
		}
		
		if(_id == 22)
		{
			if(language == lang.lEs) { title = blueBookEs; text = "Las reinas pueden atacarse\nentre ellas pero nunca se\nharán daño."; }
			if(language == lang.lEn) { title = blueBookEn; text = "Queens can attack each other\nbut they will never get hurt."; }
		}
		
		if(_id == 23)
		{
			// A leading dash is part of the text and has no effect on paging. Only the newline
			// characters decide where pages break.
			if(language == lang.lEs) { title = blueBookEs; text = "- ¡Muere monstruo!\nNo perteneces a este mundo!"; }
			if(language == lang.lEn) { title = blueBookEn; text = "- Die monster!\nYou do not belong in this\nworld!"; }
		}

		
		/*Purple Book*/
		
		if(_id == 24)
		{
			// Purple book series, ids 24 to 33, titled with the purple prefix fields.
			if(language == lang.lEs) { title = purpleBookEs; text = "El rey Lumenar enceguecido de\nira comenzó la guerra contra\nlos orcos."; }
			if(language == lang.lEn) { title = purpleBookEn; text = "The king Lumenar, blinded by\nanger, started the war against\nthe orcs."; }
		}
		
		if(_id == 25)
		{
			if(language == lang.lEs) { title = purpleBookEs; text = "Hay un rey elfo que no ha\nmostrado su verdadera cara."; }
			if(language == lang.lEn) { title = purpleBookEn; text = "There is an elf king who\nhas not shown his true colors."; }
		}
		
		if(_id == 26)
		{
			if(language == lang.lEs) { title = purpleBookEs; text = "Effeid, la hija del rey Lumenar\nha sido raptada..."; }
			if(language == lang.lEn) { title = purpleBookEn; text = "Effeid, the Lumenar king's\ndaughter has been kidnapped..."; }
		}
		
		if(_id == 27)
		{
			if(language == lang.lEs) { title = purpleBookEs; text = "Boadag, el rey elfo hizo algo\nmuy serio y malvado."; }
			if(language == lang.lEn) { title = purpleBookEn; text = "Boadag, the elf king did\nsomething serious and wicked."; }
		}
		
		if(_id == 28)
		{
			if(language == lang.lEs) { title = purpleBookEs; text = "Esta es tu historia, tienes un\nreto muy importante para\nterminar con esto."; }
			if(language == lang.lEn) { title = purpleBookEn; text = "This is your story, you have\na major challenge to end this."; }
		}
		
		if(_id == 29)
		{
			if(language == lang.lEs) { title = purpleBookEs; text = "Coronya es el hada responsable\nde esto, pero no la guerra."; }
			if(language == lang.lEn) { title = purpleBookEn; text = "Coronya the fairy is\nresponsible for this, but not\nthe war."; }
		}
		
		if(_id == 30)
		{
			if(language == lang.lEs) { title = purpleBookEs; text = "En lo alto de esta torre se\nencuentra una doncella, pero\nno está sola."; }
			if(language == lang.lEn) { title = purpleBookEn; text = "On top of this tower there is\na desperate lady, but she is\nnot alone."; }
		}
		
		if(_id == 31)
		{
			if(language == lang.lEs) { title = purpleBookEs; text = "Junto con la doncella hay una\nbella mujer que extraña a\nsu esposo."; }
			if(language == lang.lEn) { title = purpleBookEn; text = "Along with the girl, there is\na beautiful woman who misses\nher husband."; }
		}
		
		if(_id == 32)
		{
			if(language == lang.lEs) { title = purpleBookEs; text = "Coronya sabe que eres el único\nque puede resolver esta\nsituación."; }
			if(language == lang.lEn) { title = purpleBookEn; text = "Coronya knows that you are the\nonly one who can solve this\nsituation."; }
		}
		
		if(_id == 33)
		{
			if(language == lang.lEs) { title = purpleBookEs; text = "Ahora sabemos quién es el\nverdadero culpable, debes\ndarte prisa."; }
			if(language == lang.lEn) { title = purpleBookEn; text = "Now we know who the real\nguilty is, you must hurry."; }
		}
		
		/*Red Book*/
		
		if(_id == 34)
		{
			// Red book series, ids 34 to 40, the last of the book entries.
			if(language == lang.lEs) { title = redBookEs; text = "Hace mucho tiempo nacieron\ntres triates con tres ojos.\nHabía magia negra en el agua."; }
			if(language == lang.lEn) { title = redBookEn; text = "A long long time ago three\ntriplets born with three eyes.\nThey say there was a dark\nmagic in the water..."; }
		}
		
		if(_id == 35)
		{
			if(language == lang.lEs) { title = redBookEs; text = "Existen diferentes tipos de\ninterruptores: de mano, de\npeso, automáticos, etc."; }
			if(language == lang.lEn) { title = redBookEn; text = "There are many types of\nswitches: hand switches,\nweight switches, automatic\nswitches, etc."; }
		}
		
		if(_id == 36)
		{
			if(language == lang.lEs) { title = redBookEs; text = "En la guerra de las rosas\nprimero murió Tila el fuerte,\ndespués Tora, el otro fuerte.\nDespués murió Lori el mediano.\nLos sonidos de la guerra aún\nse escuchan..."; }
			if(language == lang.lEn) { title = redBookEn; text = "In the rose war Tila the strong\ndied first, after him Tora the\nstrong died too, after them\nLori the middle died.\nThe sounds of war still are\nheard..."; }
		}
		
		if(_id == 37)
		{
			if(language == lang.lEs) { title = redBookEs; text = "El agua fluye al sureste."; }
			if(language == lang.lEn) { title = redBookEn; text = "Water flows southeast."; }
		}
		
		if(_id == 38)
		{
			if(language == lang.lEs) { title = redBookEs; text = "La tierra se mueve al noreste."; }
			if(language == lang.lEn) { title = redBookEn; text = "Earth moves northeast."; }
		}
		
		if(_id == 39)
		{
			if(language == lang.lEs) { title = redBookEs; text = "El viento sopla al suroeste."; }
			if(language == lang.lEn) { title = redBookEn; text = "Wind blows southwest."; }
		}
		
		if(_id == 40)
		{
			if(language == lang.lEs) { title = redBookEs; text = "El fuego salta al noroeste."; }
			if(language == lang.lEn) { title = redBookEn; text = "Fire rises northwest."; }
		}

		
		/*Story Texts*/
		
		if(_id == 200)
		{
			// Story texts 200 to 208 set a literal label as title instead of a prefix field, so
			// each language carries its own label string.
			if(language == lang.lEs) { title = "PLACA:"; text = "Esta casa es intrigante,\n¿no crees?\nIntenta interactuar con las\ncosas.\nNo seas tímido..."; }
			if(language == lang.lEn) { title = "PLAQUE:"; text = "This house is intriguing, is\nit not?\nTry to interact with everything.\nDo not be shy..."; }
		}
		
		if(_id == 201)
		{
			if(language == lang.lEs) { title = "LETRERO:"; text = "Accionar la palanca regresará\nla bola a su lugar inicial."; }
			if(language == lang.lEn) { title = "SIGN:"; text = "Turning the lever will move the\nball to its original position."; }
		}
		
		if(_id == 202)
		{
			if(language == lang.lEs) { title = "LETRERO:"; text = "Se dice que leer ayudará a\naquel que ose escapar de esta\ntorre.\nNo todas las pistas están en el\nmismo piso."; }
			if(language == lang.lEn) { title = "SIGN:"; text = "It is said that reading will help\nanyone who dares to escape from\nthis tower.\nNot all the clues are in the same\nfloor."; }
		}
		
		if(_id == 203)
		{
			if(language == lang.lEs) { title = "LOSA DE PIEDRA:"; text = "Hacia la libertad."; }
			if(language == lang.lEn) { title = "STONE SLAB:"; text = "To freedom."; }
		}
		
		if(_id == 204)
		{
			if(language == lang.lEs) { title = "ESPOSA:"; text = "Sabía que vendrías, nosotras\nestamos bien, salgamos de aquí\nlo más pronto posible."; }
			if(language == lang.lEn) { title = "WIFE:"; text = "I knew you would come, we are\nfine, let us get out of here\nas soon as possible."; }
		}
		
		if(_id == 205)
		{
			if(language == lang.lEs) { title = "MUCHACHA:"; text = "¡Señor! vino a salvarnos, ya\nquiero estar con mi padre...\n¡Sálvenos!"; }
			if(language == lang.lEn) { title = "GIRL:"; text = "Lord! you came to save us,\nI want to be with my father...\nSave us!"; }
		}
		
		if(_id == 206)
		{
			if(language == lang.lEs) { title = "MUCHACHA:"; text = "¡Muchas gracias por ayudarme!\n¿Mi padre los envió por mi?"; }
			if(language == lang.lEn) { title = "GIRL:"; text = "Thank you so much!\nDid my father send you to\nrescue me?"; }
		}
		
		if(_id == 207)
		{
			// Long dialogue with ten Spanish lines, one of which holds only a space but still
			// counts as a line. That gives pages of three, three, three and one.
			if(language == lang.lEs) { title = "CORONYA:"; text = "¿Tu padre? ¡Claro que no!\nYo fui quien raptó a la esposa\nde este pobre orco para que\nte acompañara.\nTu padre en estos momentos está\natacando a los orcos.\nTe llevaré con tu padre y tú\nle explicarás todo.\n \nEsta guerra debe terminar."; }
			if(language == lang.lEn) { title = "CORONYA:"; text = "Your father? He did not!\nI did kidnap the wife of\nthis poor orc and take it\nto the top of the tower.\nYour father is attacking the\norcs right now.\nI will take you to your father\nand you will explain everything.\n \nThis war must end."; }
		}
		
		if(_id == 208)
		{
			// Nine lines in each language, counting the two lines that hold only a space, so
			// exactly three full pages and no partial one.
			if(language == lang.lEs) { title = "CORONYA:"; text = "En cuanto a ustedes, quiero\ndisculparme por haber provocado\nesto, pero yo sabía que Wigo\nera el único capaz de superar\nlos desafios de la torre.\n \nLes deseo lo mejor...\n \n¡Hasta pronto!"; }
			if(language == lang.lEn) { title = "CORONYA:"; text = "As for you, I want to\napologize for all that happened,\nI knew that Wigo was the only\none who could overcome the\ntower challenges.\n \nI wish you the best...\n \nSee you soon!"; }
		}
		
		
		
		/* Credits */
		
		if(_id == 300)
		{
			// Credits, id 300. Title is explicitly set to empty, and the long text is paged like
			// any positive id, three lines per page, with every blank line using one of the three
			// slots.
			if(language == lang.lEs) { title = string.Empty; text = "Black Tower Enigma\npor Nimbus Forge\n\nDirector\nMarco Ventis\n\nProductor\nMarco Ventis\n\nDiseñador\nMarco Ventis\n\nProgramador\nMarco Ventis\n\nArtista\nMarco Ventis\n\nEscritor\nLucia Brenner Olmo\n\nCompositor\nTomas Brenner Olmo\n\n\nAgradecimientos especiales\n\nClara Ventis Brenner\nLucia Brenner Olmo\nRosa Medrano\nElena Ventis\nIvan Ventis\n\nJ. Samuel Cortez\nJ. Rafael Montes (Aquiles)\nHugo Salinas\nNico Alvear\n\ny\nA ti...\n\n\nDesarrollado por\nNimbus Forge - 2014\nwww.nimbusforge.example"; }
			if(language == lang.lEn) { title = string.Empty; text = "Black Tower Enigma\nby Nimbus Forge\n\nDirector\nMarco Ventis\n\nProducer\nMarco Ventis\n\nDesigner\nMarco Ventis\n\nProgrammer\nMarco Ventis\n\nArtist\nMarco Ventis\n\nWriter\nLucia Brenner Olmo\n\nComposer\nTomas Brenner Olmo\n\n\nSpecial thanks\n\nClara Ventis Brenner\nLucia Brenner Olmo\nRosa Medrano\nElena Ventis\nIvan Ventis\n\nJ. Samuel Cortez\nJ. Rafael Montes (Aquiles)\nHugo Salinas\nNico Alvear\n\nand\nTo you...\n\n\nDeveloped by\nNimbus Forge - 2014\nwww.nimbusforge.example"; }
		}
		
		// Paging runs last, on whatever text the blocks above left. It therefore also runs for
		// unmatched ids and for negative ids, which return at once.
		text2Strings(text, _id);
	}
}
