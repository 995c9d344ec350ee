/*
 * Holds the program's interface text in twelve languages as parallel static string tables, with
 * one slot per language. A caller picks a language index from 0 to 11, the order of LanguageIndex,
 * and reads that index from whichever table holds the text it needs: menu_exit[9] is the Spanish
 * exit label "Salir". Each table is created with size nb_language, and C# rejects an array
 * initializer whose element count differs from its declared size. So adding a language means
 * changing the constant and every initializer together. The day and month tables are jagged: the
 * outer index is the language and the inner index a weekday or month, with 0 reserved for the
 * "all" choice.
 */
namespace Live {
 /// <summary>
 /// Declared without an access modifier, so the class is internal to its assembly. Every member is
 /// static and read through the type name, as in Translations.warning[i]. No lookup method is
 /// defined; callers index the tables directly, and an index outside 0 to 11 throws
 /// IndexOutOfRangeException.
 /// </summary>
 class Translations{
  /// <summary>
  /// Members take the values 0 to 11 in declaration order, and that order is the slot order of
  /// every table below. Casting gives the index: (int)LanguageIndex.German is 8, and message[8] is
  /// "Nachricht". Members are referenced by their exact spelling, including the lower-case french
  /// at value 1.
  /// </summary>
  public enum LanguageIndex {English, french, Chinese, Taiwanese, Japanese, Russian, Italian, Dutch, German, Spanish, Croatian, Czech};
  
  /// <summary>
  /// Being a compile-time constant lets it size every array initializer in this class; it equals
  /// the twelve LanguageIndex members. The compiler checks it against each initializer's element
  /// count but not against the enum, so an added thirteenth enum member would still compile, and
  /// its value 12 would throw IndexOutOfRangeException on every table.
  /// </summary>
  public const int nb_language=12;

  /// <summary>
  /// Upper-case names in LanguageIndex order, giving a printable name for any slot. language[10] is
  /// "CROATIAN", and slot 10 of the other tables holds the Croatian text, such as "Poruka" in
  /// message.
  /// </summary>
  public static string[] language = new string[nb_language] {"ENGLISH","FRENCH","CHINESE","TAIWANESE","JAPANESE","RUSSIAN","ITALIAN","DUTCH","GERMAN","SPANISH", "CROATIAN", "CZECH"};

  /// <summary>
  /// One short word per language, with English at slot 0, so message[(int)LanguageIndex.Spanish]
  /// gives message[9], "Mensaje". Slots 3 and 11 hold the English word, so those two languages show
  /// English here.
  /// </summary>
  public static string[] message = new string[nb_language] {  "Message","Message","信息","Message","ƒ\u0081ƒbƒZ\u0081[ƒW","Ñîîáùåíèå","Messaggio","boodschap","Nachricht","Mensaje","Poruka","Message"};
  
  /// <summary>
  /// Same layout as message. Slot 6 is "Attenzione" and slot 8 is "Warnung", while slots 3 and 11
  /// repeat the English "Warning".
  /// </summary>
  public static string[] warning =new string[nb_language] { "Warning","Attention","警告","Warning","Œx\u008D\u0090","Âíèìàíèå","Attenzione", "waarschuwing","Warnung","Atención","Upozorenje","Warning"};
  
  /// <summary>
  /// German slot 8 reads "Fehler" and Spanish slot 9 "Problema"; slots 3 and 11 repeat the English
  /// word.
  /// </summary>
  public static string[] problem = new string[nb_language] {"Problem","Problème","问题","Problem","ƒgƒ‰ƒuƒ‹","Ïðîáëåìà","Problema","probleem","Fehler","Problema","Problem","Problem"};

  /// <summary>
  /// The initializer spans several source lines, but the compiler counts only the comma-separated
  /// elements, which must total twelve. Slot 11 is the English sentence with a leading asterisk,
  /// and slot 3 is the English sentence without one.
  /// </summary>
  public static string[] no_path = new string[nb_language] {  "File path does not exist !", "Le chemin du fichier n'existe pas",
                                                         "文件路径不存在", "File path does not exist !", "ƒtƒ@ƒCƒ‹ƒpƒX‚ªˆá‚Á‚Ä‚¢‚Ü‚·\u0081I",
                                                         "Ïóòü ê ôàéëó íå ñóùåñòâóåò !", "Questo Indirizzo Del File Non Esiste!", "Dit file-pad bestaat niet !",
                                                         "Dieses Datei-Pfad besteht nicht !", "La ruta del fichero no existe","Pogrešan put do datoteke !", "* File path does not exist !"};

  /// <summary>
  /// Twelve phrasings of a quit confirmation question. Slot 3 repeats the English text and slot 11
  /// is the English text prefixed by an asterisk, the same pattern as no_path.
  /// </summary>
  public static string[] quit= new string[nb_language] {"Do you really want to quit ?", "Voulez-vous vraiment quitter ?", "确定要退出吗？", "Do you really want to quit ?",
                                                   "\u008FI—¹‚µ‚Ü‚·‚©\u0081H", "Äåéñòâèòåëüíî âûéòè ?", "Vuoi Veramente Uscire Dal Programma?", "Weet U zeker dat U dit wilt afsluiten ?",
                                                   "Möchten Sie wirklich abschliessen ?", "Está seguro de querer salir ?", "Jeste li sigurni da želite izaci iz programa ?", "* Do you really want to quit ?"};

  /// <summary>
  /// Farewell text. Slot 7 holds a Dutch phrase that reads "Programma Afsluiten", and slot 11 again
  /// carries the asterisk-prefixed English word.
  /// </summary>
  public static string[] tooltip_quit = new string[nb_language] {"Goodbye", "Au revoir", "再见", "Goodbye", "‚Å‚Í\u0081A‚Ü‚½\u0081D\u0081D","Äî ñâèäàíèÿ", "Arrivederci", "Programma Afsluiten", "Auf Wiedersehen",
                                                            "Adios","Doviðenja","* Goodbye"};

  /// <summary>
  /// Menu caption. Only slots 1 (French), 2 (Chinese), 9 (Spanish) and 10 (Croatian) differ from
  /// the English "Boards"; every other slot shows English.
  /// </summary>
  public static string[] menu_boards = new string[nb_language] {"Boards","Tableaux","面板","Boards","Boards","Boards","Boards","Boards","Boards","Paneles","Ploce","Boards"};

  /// <summary>
  /// The board count is written into each string rather than formatted from a number. menu_board1,
  /// menu_board2 and menu_board4 are three separate tables, so there is one label per count these
  /// tables offer: 1, 2 and 4.
  /// </summary>
  public static string[] menu_board1 = new string[nb_language] {"1 board", "1 tableau", "1个面板", "1 board", "1 board", "1 board","1 board","1 board","1 board","1 panel","1 ploca","1 board"};

  /// <summary>
  /// Same slot pattern as menu_board1: French, Chinese, Spanish and Croatian are translated and the
  /// other eight slots hold "2 boards".
  /// </summary>
  public static string[] menu_board2 = new string[nb_language] {"2 boards", "2 tableaux", "2个面板", "2 boards", "2 boards", "2 boards", "2 boards",
                                      "2 boards", "2 boards", "2 paneles", "2 ploce", "2 boards"};

  /// <summary>
  /// Four-board label. Spanish slot 9 is "4 paneles", matching the wording of the other board
  /// labels.
  /// </summary>
  public static string[] menu_board4 = new string[nb_language] { "4 boards", "4 tableaux", "4个面板", "4 boards", "4 boards", "4 boards", "4 boards",
                                      "4 boards", "4 boards", "4 paneles", "4 ploce", "4 boards"};

  /// <summary>
  /// Display menu label. Spanish slot 9 and Croatian slot 10 start with a capital letter, while the
  /// English-filled slots stay lower case.
  /// </summary>
  public static string[] menu_display =	new string[nb_language] {"display", "affichage", "显示","display", "display", "display", "display", "display",
                                      "display", "Mostrar", "Prikaz", "display"};

  /// <summary>
  /// Begins a group of four trigger menu labels: keyboard, calendar, midi and dmx. Each has a
  /// related input label further down (trigger_keyboard, trigger_date, trigger_midi, trigger_dmx)
  /// built on the same twelve-slot layout.
  /// </summary>
  public static string[] menu_keyboard_trigger = new string[nb_language] {"keyboard trigger", "déclenchement clavier", "键盘触发", "keyboard trigger",
                                      "keyboard trigger","keyboard trigger","keyboard trigger","keyboard trigger","keyboard trigger","Disparo por teclado",
                                      "tipkovnickih okidaca", "keyboard trigger"};

  /// <summary>
  /// Calendar trigger label. Its Chinese slot 2 text differs in wording from the keyboard label's
  /// pattern, so each table must be edited on its own when wording changes.
  /// </summary>
  public static string[] menu_calendar_trigger=	new string[nb_language] {"calendar trigger", "déclenchement calendrier", "定期触发", "calendar trigger",
                                      "calendar trigger", "calendar trigger", "calendar trigger", "calendar trigger","calendar trigger",
                                      "Disparo pot calendario", "kalendarskih okidaca", "calendar trigger"};

  /// <summary>
  /// Midi trigger label. Croatian slot 10 wraps the word midi in single quotes inside the string
  /// itself.
  /// </summary>
  public static string[] menu_midi_trigger = new string[nb_language] {"midi trigger", "déclenchement midi", "MIDI同步", "midi trigger", "midi trigger",
                                      "midi trigger", "midi trigger", "midi trigger", "midi trigger", "Disparo por midi", "'midi' okidaca", "midi trigger"};

  /// <summary>
  /// Dmx trigger label, laid out the same way as menu_midi_trigger. Spanish slot 9 is "Disparo por
  /// dmx".
  /// </summary>
  public static string[] menu_dmx_trigger = new string[nb_language] {"dmx trigger", "déclenchement dmx", "DMX触发", "dmx trigger", "dmx trigger", "dmx trigger",
                                      "dmx trigger", "dmx trigger", "dmx trigger", "Disparo por dmx", "'dmx' okidaca", "dmx trigger"};

  /// <summary>
  /// Speed information menu label. Spanish slot 9 abbreviates "Inform." inside the string.
  /// </summary>
  public static string[] menu_speed_info = new string[nb_language] {"speed info", "info vitesse", "速度信息", "speed info", "speed info", "speed info",
                                      "speed info", "speed info", "speed info", "Inform. de la velocidad", "podaci o brzini", "speed info"};

  /// <summary>
  /// Administrator menu label. Croatian slot 10 keeps the English spelling "administrator", so only
  /// slots 1, 2 and 9 differ from slot 0.
  /// </summary>
  public static string[] menu_administrator = new string[nb_language] {"administrator", "administrateur", "管理", "administrator", "administrator", "administrator",
                                      "administrator", "administrator", "administrator", "Administrador", "administrator", "administrator"};

  /// <summary>
  /// Options menu label. French slot 1 is spelled the same as English, so a lookup for either
  /// language yields "options".
  /// </summary>
  public static string[] menu_options = new string[nb_language] {"options" , "options", "选项", "options", "options", "options", "options", "options", "options",
                                      "Opciones", "postavke", "options"};

  /// <summary>
  /// Exit menu label: slot 1 "quitter", slot 9 "Salir", slot 10 "izlaz". The remaining slots other
  /// than Chinese hold "exit".
  /// </summary>
  public static string[] menu_exit = new string[nb_language] {"exit", "quitter", "退出", "exit", "exit", "exit", "exit", "exit", "exit", "Salir", "izlaz", "exit"};

  /// <summary>
  /// Shutdown menu label. Slot 0 uses an underscore between the words while slots 3 to 8 and 11 use
  /// a space, so English text differs depending on which English-filled slot is read.
  /// </summary>
  public static string[] menu_shutdown_computer = new string[nb_language] {"shutdown_computer", "éteindre l'ordinateur", "关闭电脑", "shutdown computer",
                                      "shutdown computer", "shutdown computer", "shutdown computer", "shutdown computer", "shutdown computer",
                                      "Reiniciar la computadora", "Ugasi raèunalo", "shutdown computer"};

  /// <summary>
  /// Help menu label. Only slots 1, 2, 9 and 10 differ from the English "Help".
  /// </summary>
  public static string[] menu_help = new string[nb_language] {"Help", "Aide", "帮助", "Help", "Help", "Help", "Help", "Help", "Help", "Ayuda", "Pomoc", "Help"};

  /// <summary>
  /// First of four page-editing labels (add, rename, move, remove) sharing one layout: French,
  /// Chinese, Spanish and Croatian are translated and the other slots repeat English.
  /// </summary>
  public static string[] menu_add_page = new string[nb_language] {"add page", "ajouter une page", "增加页面", "add page", "add page", "add page", "add page",
                                      "add page", "add page", "Añadir una página", "dodaj stranicu", "add page"};

  /// <summary>
  /// Rename label. Spanish slot 9 is the longest entry, "Cambiar el nombre de la página", which any
  /// widget showing it has to fit.
  /// </summary>
  public static string[] menu_rename_page = new string[nb_language] {"rename page", "renommer la page", "重命名页面", "rename page", "rename page", "rename page",
                                      "rename page", "rename page", "rename page", "Cambiar el nombre de la página", "preimenuj stranicu", "rename page"};

  /// <summary>
  /// Move page label, slot pattern as in menu_add_page.
  /// </summary>
  public static string[] menu_move_page = new string[nb_language] {"move page", "déplacer la page", "移动页面", "move page", "move page", "move page", "move page",
                                      "move page", "move page", "Mover la pagina", "premjesti stranicu", "move page"};

  /// <summary>
  /// Remove page label. The confirmation text for the same action sits in MB_remove_page below, in
  /// the same slot order.
  /// </summary>
  public static string[] menu_remove_page = new string[nb_language] {"remove page", "enlèver la page", "删除页面", "remove page", "remove page", "remove page",
                                      "remove page", "remove page", "remove page", "Eliminar la página", "makni stranicu", "remove page"};

  /// <summary>
  /// First of three add-item labels. The texts of dialog_light_scenes, dialog_timelines and
  /// dialog_multimedia_files below name the same three kinds of item.
  /// </summary>
  public static string[] menu_add_light_scene = new string[nb_language] {"add light scene", "ajouter une scène lumière", "增加灯光场景", "add light scene", "add light scene",
                                      "add light scene", "add light scene", "add light scene", "add light scene", "Añadir escena de iluminación", "dodaj scenu", "add light scene"};

  /// <summary>
  /// Add timeline label. Croatian slot 10 keeps the English word "timeline" inside the translated
  /// phrase.
  /// </summary>
  public static string[] menu_add_timeline = new string[nb_language] {"add timeline", "ajouter une timeline", "增加定时播放程序", "add timeline", "add timeline", "add timeline",
                                      "add timeline", "add timeline", "add timeline", "Añadir linea de tiempo", "dodaj timeline", "add timeline"};

  /// <summary>
  /// Add multimedia label. French slot 1 and Spanish slot 9 both say "file", while English says
  /// only "multimedia".
  /// </summary>
  public static string[] menu_add_multimedia = new string[nb_language] {"add multimedia", "ajouter un fichier multimédia", "增加多媒体", "add multimedia", "add multimedia",
                                      "add multimedia", "add multimedia", "add multimedia", "add multimedia", "Añadir archivo multimedia", "dodaj multimedijalne datoteke", "add multimedia"};

  /// <summary>
  /// Despite the field name, the English text reads "solo buttons", and the French slot 1 speaks of
  /// excluding buttons. Spanish slot 9 is the one entry that contains the word SWAP.
  /// </summary>
  public static string[] menu_swap_buttons = new string[nb_language] {"solo buttons", "exclusion des boutons", "单开按键", "solo buttons", "solo buttons",
                                      "solo buttons", "solo buttons", "solo buttons", "solo buttons", "Modo SWAP de los botones (intercambio)", "zamijeni tipke", "solo buttons"};

  /// <summary>
  /// The English text here is "chase play", and Spanish slot 9 also holds that English phrase. Only
  /// French, Chinese and Croatian slots carry other wording.
  /// </summary>
  public static string[] menu_sequential_play = new string[nb_language] {"chase play", "jouer sequentiellement", "追逐播放", "chase play", "chase play", "chase play",
                                      "chase play", "chase play", "chase play", "chase play", "uzastopno pokretanje", "chase play"};

  /// <summary>
  /// Random play label. Spanish slot 9 is "Reproducción aleatoria", unlike menu_sequential_play,
  /// where that slot stays English.
  /// </summary>
  public static string[] menu_random_play = new string[nb_language] {"random play", "jouer aléatoirement", "随意播放", "random play", "random play", "random play",
                                      "random play", "random play", "random play", "Reproducción aleatoria", "nasumicno pokretanje", "random play"};

  /// <summary>
  /// Move button label, laid out the same way as the page labels: slots 1, 2, 9 and 10 translated.
  /// </summary>
  public static string[] menu_move_button = new string[nb_language] {"move button", "déplacer le bouton", "移动按键", "move button", "move button","move button",
                                      "move button","move button","move button","Mover el botón","premjesti tipku","move button"};

  /// <summary>
  /// Remove button label. Its confirmation text is MB_remove_button below.
  /// </summary>
  public static string[] menu_remove_button = new string[nb_language] {"remove button", "enlever le bouton", "移除按键", "remove button", "remove button", "remove button",
                                      "remove button", "remove button", "remove button", "Eliminar el botón", "makni tipku", "remove button"};

  /// <summary>
  /// Speed button label. Croatian slot 10 reads as speed control rather than a literal button
  /// label.
  /// </summary>
  public static string[] menu_speed_button = new string[nb_language] {"speed button", "vitesse du bouton", "速度按键", "speed button", "speed button", "speed button",
                                      "speed button", "speed button", "speed button", "Velocidad del botón", "kontrola brzine", "speed button"};

  /// <summary>
  /// Trigger button label, with the same slot pattern as menu_speed_button.
  /// </summary>
  public static string[] menu_trigger_button = new string[nb_language] {"trigger button", "déclenchement du bouton", "触发按键", "trigger button", "trigger button",
                                      "trigger button", "trigger button", "trigger button", "trigger button", "Disparo del botón", "kotrola okidanja", "trigger button"};

  /// <summary>
  /// No-loop button label. Spanish slot 9 adds a parenthetical explanation to the label text
  /// itself.
  /// </summary>
  public static string[] menu_no_loop_button = new string[nb_language] {"no loop button", "bouton joué une fois", "不循环按键", "no loop button", "no loop button",
                                      "no loop button", "no loop button", "no loop button", "no loop button", "Botón No-Loop (1 sólo ciclo)", "no loop tipka", "no loop button"};

  /// <summary>
  /// Flash button label. The Croatian entry at slot 10 has a space before its trailing comma in the
  /// source; that is only formatting, and the element count stays twelve.
  /// </summary>
  public static string[] menu_flash_button = new string[nb_language] {"flash button", "bouton flash", "闪光按键", "flash button", "flash button", "flash button",
                                      "flash button", "flash button", "flash button", "Botón tipo flash", "flash tipka" , "flash button"};

  /// <summary>
  /// Preset button label. Most slots keep the word "preset" untranslated, including French slot 1.
  /// </summary>
  public static string[] menu_preset_button = new string[nb_language] {"preset button", "bouton preset", "预设按键", "preset button", "preset button", "preset button",
                                      "preset button", "preset button", "preset button", "Botón tipo preset", "preset tipka", "preset button"};

  /// <summary>
  /// Color button label. Spanish slot 9 is left in English, so only slots 1, 2 and 10 differ here.
  /// </summary>
  public static string[] menu_color_button = new string[nb_language] {"color button", "couleur du bouton", "颜色按键", "color button", "color button", "color button",
                                    "color button", "color button", "color button", "color button", "boja tipke", "color button"};

  /// <summary>
  /// Title text for a list of available light scenes, one entry per language in the usual slot
  /// order.
  /// </summary>
  public static string[] dialog_light_scenes = new string[nb_language] {"Available light scenes", "Scènes lumière disponibles", "可用的灯光场景", "Available light scenes",
                                      "Available light scenes", "Available light scenes", "Available light scenes", "Available light scenes",
                                      "Available light scenes", "Escenas de iluminaciñon disponibles", "Dostupne scene", "Available light scenes"};

  /// <summary>
  /// Title text for a multimedia file list. Slot 9 is "Archivos Multimedia" and slot 10
  /// "Multimedijalne datoteke".
  /// </summary>
  public static string[] dialog_multimedia_files = new string[nb_language] {"Multimedia files", "Fichiers multimédias", "多媒体文件", "Multimedia files",
                                      "Multimedia files", "Multimedia files", "Multimedia files", "Multimedia files", "Multimedia files",
                                      "Archivos Multimedia", "Multimedijalne datoteke", "Multimedia files"};

  /// <summary>
  /// Title text for the timeline list, parallel to dialog_light_scenes.
  /// </summary>
  public static string[] dialog_timelines = new string[nb_language] {"Available timelines", "Timelines disponibles", "可用的定时播放程序", "Available timelines",
                                      "Available timelines", "Available timelines", "Available timelines", "Available timelines", "Available timelines",
                                      "Lineas de Tiempo disponibles", "Dostupne timeline datoteke", "Available timelines"};

  /// <summary>
  /// Text for a startup option about maximizing the window. Only French, Chinese, Spanish and
  /// Croatian slots are translated.
  /// </summary>
  public static string[] options_maximize = new string[nb_language] {"Maximize screen at launch", "Agrandire la fenêtre au lancement", "运行时最大化屏幕", "Maximize screen at launch",
                                      "Maximize screen at launch", "Maximize screen at launch", "Maximize screen at launch", "Maximize screen at launch",
                                      "Maximize screen at launch", "Maximizar la ventana al iniciar", "Povecaj prozor pri pokretanju", "Maximize screen at launch"};

  /// <summary>
  /// Option text about disabling window resizing. French slot 1 is notably longer than English,
  /// which matters wherever the text has a fixed width.
  /// </summary>
  public static string[] options_resizing = new string[nb_language] {"Disable screen resizing", "Désactiver le redimensionnement de la fenêtre", "不可改变屏幕尺寸",
                                      "Disable screen resizing", "Disable screen resizing", "Disable screen resizing", "Disable screen resizing",
                                      "Disable screen resizing", "Disable screen resizing", "Impedir cambiar el tamaño de la ventana", "Onemoguci promjenu velicine prozora",
                                      "Disable screen resizing"};

  /// <summary>
  /// Option text allowing the computer to be shut down. The related confirmation question is
  /// MB_shutdown and the menu item is menu_shutdown_computer.
  /// </summary>
  public static string[] options_shutdown = new string[nb_language] {"Allow to shutdown computer", "Autoriser l'extinction de l'ordinateur", "允许关闭电脑",
                                      "Allow to shutdown computer", "Allow to shutdown computer", "Allow to shutdown computer", "Allow to shutdown computer",
                                      "Allow to shutdown computer", "Allow to shutdown computer", "Permitir apagar la computadora", "Dopusti gasenje racunala",
                                      "Allow to shutdown computer"};

  /// <summary>
  /// Dmx-on-at-launch option text. Spanish slot 9 stays English here, so only French, Chinese and
  /// Croatian slots differ.
  /// </summary>
  public static string[] options_dmx_on = new string[nb_language] {"Dmx on at launch", "Dmx on au démarrage", "运行时打开DMX", "Dmx on at launch", "Dmx on at launch",
                                      "Dmx on at launch", "Dmx on at launch", "Dmx on at launch", "Dmx on at launch", "Dmx on at launch", "Dmx upaljen pri pokretanju",
                                      "Dmx on at launch"};

  /// <summary>
  /// Option text for midi note-on velocity. French slot 1 puts the midi term in single quotes
  /// inside the string.
  /// </summary>
  public static string[] options_midi_on_velocity = new string[nb_language] {"Midi note on velocity", "Vélocité de 'midi note on'", "MIDI音频速率", "Midi note on velocity",
                                      "Midi note on velocity", "Midi note on velocity", "Midi note on velocity", "Midi note on velocity",
                                      "Midi note on velocity", "Midi note on velocity", "Vektor brzine Midi NOTE ON poruke", "Midi note on velocity"};

  /// <summary>
  /// Lock screen option text, paired with options_unlock in the same slot order.
  /// </summary>
  public static string[] options_lock = new string[nb_language] {"Lock screen", "Vérrouiller la fenêtre", "锁定屏幕", "Lock screen", "Lock screen", "Lock screen",
                                      "Lock screen", "Lock screen", "Lock screen", "Bloquear la pantalla", "Zakljucaj ekran", "Lock screen"};

  /// <summary>
  /// Unlock screen option text. The status messages for both states are MB_password_locked and
  /// MB_password_unlocked.
  /// </summary>
  public static string[] options_unlock = new string[nb_language] {"Unlock screen", "Déverrouiller la fenêtre", "解锁屏幕", "Unlock screen", "Unlock screen",
                                      "Unlock screen", "Unlock screen", "Unlock screen", "Unlock screen", "Desbloquear la pantalla","Otkljuèaj ekran",
                                      "Unlock screen"};

  /// <summary>
  /// Text for enabling a password. Spanish slot 9 uses the English word "password".
  /// </summary>
  public static string[] options_password = new string[nb_language] {"use password", "utiliser un mot de passe", "使用密码", "use password", "use password",
                                      "use password", "use password", "use password", "use password", "Usar password","koristi lozinku","use password"};

  /// <summary>
  /// The four-digit length is stated only as text here. MB_size_password holds the matching
  /// complaint, and options_confirm the second-entry prompt.
  /// </summary>
  public static string[] options_enter = new string[nb_language] {"Enter password (4 digits)", "Entrer le mot de passe (4 chiffres)", "输入密码（4位数字）",
                                      "Enter password (4 digits)", "Enter password (4 digits)", "Enter password (4 digits)", "Enter password (4 digits)",
                                      "Enter password (4 digits)", "Enter password (4 digits)", "Introducir password (4 digitos)", "Unesite lozinku (4 znamenke)", "Enter password (4 digits)"};

  /// <summary>
  /// Password confirmation prompt, the counterpart of options_enter; both mention four digits in
  /// every translated slot.
  /// </summary>
  public static string[] options_confirm = new string[nb_language] {"Confirm password (4 digits)", "Confirmer le mot de passe (4 chiffres)", "确认密码（4位数字）",
                                      "Confirm password (4 digits)", "Confirm password (4 digits)", "Confirm password (4 digits)", "Confirm password (4 digits)",
                                      "Confirm password (4 digits)", "Confirm password (4 digits)", "Confirmar password (4 digitos)", "Potvrdite lozinku (4 znamenke)",
                                      "Confirm password (4 digits)"};

  /// <summary>
  /// First of three speed mode labels (auto bpm, manual bpm, manual speed) sharing the translated
  /// slots 1, 2, 9 and 10.
  /// </summary>
  public static string[] speed_auto_bpm = new string[nb_language] {"auto bpm", "bpm auto", "自动BPM", "auto bpm", "auto bpm", "auto bpm", "auto bpm", "auto bpm", "auto bpm",
                                      "Bpm automático", "automatski tempo", "auto bpm"};

  /// <summary>
  /// Manual bpm label. The tooltip texts TT_manual_bpm and TT_edit_manual_bpm below use related
  /// wording.
  /// </summary>
  public static string[] speed_manual_bpm = new string[nb_language] { "manual bpm", "bpm manuel", "手动BPM", "manual bpm", "manual bpm", "manual bpm", "manual bpm",
                                      "manual bpm", "manual bpm", "Bpm manual", "manualni tempo", "manual bpm"};

  /// <summary>
  /// Manual speed label, third of the speed mode group.
  /// </summary>
  public static string[] speed_manual_speed = new string[nb_language] {"manual speed", "vitesse manuelle", "手动速度调节", "manual speed", "manual speed",
                                      "manual speed","manual speed","manual speed","manual speed","Velocidad manual", "manualna brzina", "manual speed"};

  /// <summary>
  /// Keyboard trigger text. Unlike most tables, Russian slot 5 and Italian slot 6 here hold entries
  /// other than English, and Taiwanese slot 3 is not English either.
  /// </summary>
  public static string[] trigger_keyboard = new string[nb_language] {"keyboard", "clavier", "键盘", "Áä½L", "keyboard", "êëàâèàòóðà", "Tastiera", "keyboard", "keyboard", "Teclado", "tipkovnica",  "keyboard"};

  /// <summary>
  /// Hint about using the ctrl key for a macro mode. Croatian slot 10 writes the key in square
  /// brackets instead of angle brackets.
  /// </summary>
  public static string[] trigger_macro =  new string[nb_language] {"Use <ctrl> key for MACRO mode", "Utilisez la touche <ctrl> pour le mode MACRO", "使用Ctrl键进入MACRO模式",
                                      "Use <ctrl> key for MACRO mode", "Use <ctrl> key for MACRO mode", "Use <ctrl> key for MACRO mode", "Use <ctrl> key for MACRO mode",
                                      "Use <ctrl> key for MACRO mode", "Use <ctrl> key for MACRO mode", "Use la tecla <ctrl> para el modo MACRO",
                                      "Koristite tipku [ctrl] za MACRO nacin rada", "Use <ctrl> key for MACRO mode"};

  /// <summary>
  /// Date-and-time trigger label. It sits next to the day and month tables and the all_ labels,
  /// which supply the selectable values.
  /// </summary>
  public static string[] trigger_date = new string[nb_language] {"date and time", "date et heure", "日期时间", "date and time", "date and time",
                                      "date and time", "date and time", "date and time", "date and time", "Fecha y hora", "datum i vrijeme", "date and time"};

  /// <summary>
  /// Special date trigger label, with the same slot layout as trigger_date.
  /// </summary>
  public static string[] trigger_special =new string[nb_language] {"special date", "date spéciale", "特殊日期", "special date", "special date", "special date",
                                      "special date", "special date", "special date", "Fecha especial", "posebni datum", "special date"};

  /// <summary>
  /// On state label. French slot 1 keeps "on", and Spanish slot 9 is capitalised as "On".
  /// </summary>
  public static string[]	trigger_on = new string[nb_language]  {"on", "on", "打开", "on","on","on","on","on","on","On", "ukljuceno","on"};

  /// <summary>
  /// Off state label, parallel to trigger_on. Croatian slot 10 uses a different word form than in
  /// trigger_on.
  /// </summary>
  public static string[]	trigger_off= new string[nb_language]  {"off", "off", "关闭", "off","off","off","off","off","off","Off", "iskljuci","off"};

  /// <summary>
  /// Midi note trigger label. Croatian slot 10 writes MIDI in upper case.
  /// </summary>
  public static string[]	trigger_midi= new string[nb_language] {"midi note", "note midi", "MIDI波形", "midi note","midi note","midi note","midi note","midi note","midi note", "Nota midi", "MIDI nota","midi note"};

  /// <summary>
  /// Dmx input trigger label. Croatian slot 10 reads "DMX signal".
  /// </summary>
  public static string[]	trigger_dmx= new string[nb_language] {"dmx input", "entrée dmx", "DMX输入", "dmx input", "dmx input", "dmx input", "dmx input", "dmx input",
                                      "dmx input", "Entrada dmx", "DMX signal", "dmx input"};

  /// <summary>
  /// Midi label. Only Chinese slot 2 differs, being written in upper case.
  /// </summary>
  public static string[] midi = new string[nb_language] {"Midi", "Midi", "MIDI", "Midi","Midi","Midi","Midi","Midi","Midi","Midi", "Midi","Midi"};

  /// <summary>
  /// Timeline label. Spanish slot 9 is "Linea de Tiempo", and French and Croatian keep the English
  /// word.
  /// </summary>
  public static string[] timeline = new string[nb_language] {"Timeline", "Timeline", "定时播放器", "Timeline", "Timeline", "Timeline", "Timeline", "Timeline", "Timeline",
                                      "Linea de Tiempo", "Timeline", "Timeline"};

  /// <summary>
  /// Text for the "every hour" choice, parallel to index 0 of the day and month rows, which hold
  /// the "all" choices for those fields.
  /// </summary>
  public static string[] all_hours = new string[nb_language] {"all hours", "chaque heure", "所有小时", "all hours", "all hours", "all hours", "all hours", "all hours", "all hours",
                                      "Horas: todas", "svi sati", "all hours"};

  public static string[] all_minutes =new string[nb_language] {"all minutes", "chaque minute", "所有分钟", "all minutes", "all minutes", "all minutes", "all minutes", "all minutes",
                                      "all minutes", "Min.: todos", "sve minute", "all minutes"};

  public static string[] all_seconds = new string[nb_language] {"all seconds", "chaque seconde", "所有秒钟", "all seconds", "all seconds", "all seconds", "all seconds", "all seconds",
                                      "all seconds", "Seg.: todos", "sve sekunde", "all seconds"};

  /// <summary>
  /// All-channels choice text, with the same slot pattern as the other all_ tables.
  /// </summary>
  public static string[] all_channels = new string[nb_language] {"all channels", "tous les canaux", "所有通道", "all channels", "all channels", "all channels", "all channels",
                                      "all channels", "all channels", "Canales: todos", "svi kanali", "all channels"};

  /// <summary>
  /// Text for when no midi device is available. Spanish slot 9 begins with a capital letter, while
  /// most other slots are lower case.
  /// </summary>
  public static string[] no_midi_device = new string[nb_language] {"no Midi device available", "pas d'interface Midi disponible", "没有MIDI设备可用", "no Midi device available",
                                      "no Midi device available", "no Midi device available", "no Midi device available", "no Midi device available",
                                      "no Midi device available", "Ningún dispositivo Midi disponible", "nije dostupan niti jedan MIDI ureðaj", "no Midi device available"};

  /// <summary>
  /// Text describing a green indicator meaning the midi interface works. Each translated slot keeps
  /// the "-&gt;" arrow inside the string.
  /// </summary>
  public static string[] PB_midi = new string[nb_language] {	"green -> midi interface ok", "vert -> interface midi ok", "绿色 -> MIDI界面OK", "green -> midi interface ok",
                                      "green -> midi interface ok", "green -> midi interface ok", "green -> midi interface ok", "green -> midi interface ok",
                                      "green -> midi interface ok", "verde -> Dispoditivo Midi ok", "zeleno -> MIDI suèelje u redu", "green -> midi interface ok"};

  /// <summary>
  /// Green-indicator text for scenes running from the timeline program. The initializer spans six
  /// source lines but still holds exactly twelve elements.
  /// </summary>
  public static string[] PB_timeline =		new string[nb_language] {	"green -> running scenes from TIMELINE program", "vert -> joue des scènes du programme TIMELINE",
                                      "绿色 -> 正在运行定时播放的程序","green -> running scenes from TIMELINE program","green -> running scenes from TIMELINE program",
                                      "green -> running scenes from TIMELINE program","green -> running scenes from TIMELINE program","green -> running scenes from TIMELINE program",
                                      "green -> running scenes from TIMELINE program", "verde -> Reproducción de escenas en el programa TIMELINE", "zeleno -> pokretanje scena iz TIMELINE programa",
                                      "green -> running scenes from TIMELINE program"};

  /// <summary>
  /// Text describing a sound card audio display. Croatian slot 10 and Spanish slot 9 are full
  /// sentences, longer than the English.
  /// </summary>
  public static string[] PB_bargraph = new string[nb_language] {	"sound card audio display", "affichage du son de la carte audio", "声卡显示", "sound card audio display",
                                      "sound card audio display", "sound card audio display", "sound card audio display", "sound card audio display",
                                      "sound card audio display", "Muestra la señal de audio de la tarjeta de sonido", "prikaz signala zvuène kartice",
                                      "sound card audio display"};

  /// <summary>
  /// Message asking the user to close another program and retry. Slots 4 and 7 hold the English
  /// sentence prefixed with three asterisks.
  /// </summary>
  public static string[] MB_close_user = new string[nb_language] {	"Please close USER program and retry !", "SVP fermez le programme USER et essayez à nouveau !", "请关闭用户程序然后重试！",
                                      "½ÐÃö±¼ USER µ{¦¡¨Ã\u00AD«·s±Ò°Ê !", "*** Please close USER program and retry !", "Çàêðîéòå ïðîãðàììó ÏÎËÜÇÎÂÀÒÅËß è ïîâòîðèòå ïîïûòêó !", "Prego Chiudere Il Programma 'Utilizzatore' E Riprovare !",
                                      "*** Please close USER program and retry !", "'USER' Programm bitte abschliesen und noch einmal versuchen !", "Por Favor, cierre el programa USER e inténtelo de nuevo !",
                                      "Zatvorite program USER i pokušajte ponovno !","Please close USER program and retry !"};

  /// <summary>
  /// Confirmation question for removing a page. Most slots lack a question mark, while Chinese slot
  /// 2 ends with one.
  /// </summary>
  public static string[] MB_remove_page=	new string[nb_language] {	"Do you really want to remove the page", "Voulez-vous vraiment enlever la page", "确定要移除页面吗？",
                                      "Do you really want to remove the page", "Do you really want to remove the page", "Do you really want to remove the page",	"Do you really want to remove the page",
                                      "Do you really want to remove the page", "Do you really want to remove the page", "Desea realmente eliminar la página", "Jeste li sigurni da želite maknuti stranicu",
                                      "Do you really want to remove the page"};


  /// <summary>
  /// Confirmation question for removing a button. French slot 1 reads "la bouton" as written.
  /// </summary>
  public static string[] MB_remove_button =	new string[nb_language] {	"Do you really want to remove the button", "Voulez-vous vraiment enlever la bouton", "确定要移除按键吗？",
                                      "Do you really want to remove the button", "Do you really want to remove the button", "Do you really want to remove the button",	"Do you really want to remove the button",
                                      "Do you really want to remove the button", "Do you really want to remove the button", "Desea realmente eliminar el botón", "Jeste li sigurni da želite maknuti tipku",
                                      "Do you really want to remove the button"};

  /// <summary>
  /// Shutdown confirmation question. The English sentence appears in seven slots, spread over
  /// several source lines.
  /// </summary>
  public static string[] MB_shutdown =		new string[nb_language] {	"Are you really sure you want to turn off the computer ?",
                                      "Etes-vous vraiment certain de vouloir éteindre l'ordinateur ?", "确定要关闭电脑吗？", "Are you really sure you want to turn off the computer ?",
                                      "Are you really sure you want to turn off the computer ?",
                                      "Are you really sure you want to turn off the computer ?", "Are you really sure you want to turn off the computer ?",
                                      "Are you really sure you want to turn off the computer ?", "Are you really sure you want to turn off the computer ?",
                                      "Está seguro de querer apagar su computadora ?", "Želite li zaista ugasiti raèunalo ?", "Are you really sure you want to turn off the computer ?"};

  /// <summary>
  /// Prompt asking for a password; slots other than 1, 2, 9 and 10 repeat the English sentence.
  /// </summary>
  public static string[] MB_enter_password = new string[nb_language] {	"Please enter a password", "Veuillez svp saisir un mot de passe", "请输入密码",
                                      "Please enter a password",	"Please enter a password", "Please enter a password",	"Please enter a password",	"Please enter a password",
                                      "Please enter a password", "Por favor, introduzca el password", "Molimo unesite lozinku", "Please enter a password"};

  /// <summary>
  /// Message about the four-digit rule, matching the digit count stated in options_enter and
  /// options_confirm.
  /// </summary>
  public static string[] MB_size_password = new string[nb_language] {	"Please use 4 digits for the password", "Veuillez svp utiliser 4 chiffres pour le mote de passe",
                                      "请使用4位数字的密码", "Please use 4 digits for the password",	"Please use 4 digits for the password",	"Please use 4 digits for the password",
                                      "Please use 4 digits for the password",	"Please use 4 digits for the password",	"Please use 4 digits for the password",	"Por favor, use 4 digitos para el password",
                                      "Molimo koristite 4 znamenke za lozinku", "Please use 4 digits for the password"};

  /// <summary>
  /// Prompt asking the user to confirm the password, using the same slot pattern as
  /// MB_enter_password.
  /// </summary>
  public static string[] MB_confirm_password = new string[nb_language] {	"Please confirm the password", "Veuillez svp confirmer le mot de passe",
                                      "请确认密码", "Please confirm the password", "Please confirm the password", "Please confirm the password", "Please confirm the password",
                                      "Please confirm the password", "Please confirm the password", "Por favor, confirme el password",
                                      "Molimo potvrdite lozinku", "Please confirm the password"};

  /// <summary>
  /// Status message for a password-locked screen. Its counterpart is MB_password_unlocked.
  /// </summary>
  public static string[] MB_password_locked = new string[nb_language] {	"The screen is locked with password",
                                      "La fenêtre est verrouillée avec un mot de passe", "屏幕已密码锁定", "The screen is locked with password",
                                      "The screen is locked with password", "The screen is locked with password", "The screen is locked with password",
                                      "The screen is locked with password","The screen is locked with password", "La pantalla está bloqueada por password",
                                      "Zaslon je zakljuèan lozinkom", "The screen is locked with password"};

  /// <summary>
  /// Status message for an unlocked screen, parallel to MB_password_locked.
  /// </summary>
  public static string[] MB_password_unlocked = new string[nb_language] {	"The screen is unlocked", "La fenêtre est déverrouillée", "屏幕已解锁", "The screen is unlocked",
                                      "The screen is unlocked","The screen is unlocked","The screen is unlocked","The screen is unlocked","The screen is unlocked",
                                      "La pantalla está desbloqueada","Zaslon je otkljuèan","The screen is unlocked"};

  /// <summary>
  /// Tooltip text for pausing and resuming. The TT_ tables all follow the twelve-slot layout with
  /// slots 1, 2, 9 and 10 translated.
  /// </summary>
  public static string[] TT_pause_go = new string[nb_language] {	"pause and go", "pause et go", "暂停和运行", "pause and go", "pause and go", "pause and go",
                                      "pause and go", "pause and go", "pause and go", "Pausa y Reproducción", "zaustavi i kreni", "pause and go"};

  /// <summary>
  /// Tooltip text for tapping the bpm. Spanish slot 9 holds the same sentence as in
  /// TT_edit_manual_bpm.
  /// </summary>
  public static string[] TT_manual_bpm = new string[nb_language] {"tap bpm", "tapez le bpm", "开启BPM", "tap bpm", "tap bpm", "tap bpm", "tap bpm",
                                      "tap bpm", "tap bpm", "BPM Manual (pulse al ritmo de la musica)", "odredite tempo", "tap bpm"};

  /// <summary>
  /// Tooltip text about showing output on a 3D view. The product-style name stays upper case in
  /// every slot.
  /// </summary>
  public static string[] TT_3d =	new string[nb_language] {"show on 3DVIEW", "affiche dans 3DVIEW", "在3D效果中显示", "show on 3DVIEW", "show on 3DVIEW",
                                      "show on 3DVIEW", "show on 3DVIEW", "show on 3DVIEW", "show on 3DVIEW", "Mostrar en 3DVIEW", "prikaz u prozoru 3DVIEW", "show on 3DVIEW"};

  /// <summary>
  /// Tooltip text about playing on dmx outputs. Croatian slot 10 speaks of switching on the output
  /// signal.
  /// </summary>
  public static string[] TT_dmx = new string[nb_language] {	"play on dmx outputs", "joue sur les sorties dmx", "DMX输出播放", "play on dmx outputs",
                                      "play on dmx outputs", "play on dmx outputs", "play on dmx outputs", "play on dmx outputs", "play on dmx outputs",
                                      "Enviar a las salidas DMX", "ukljucivanje izlaznog DMX signala", "play on dmx outputs"};

  /// <summary>
  /// Tooltip text for freezing the show. French slot 1 uses the word "pause" for this action too.
  /// </summary>
  public static string[] TT_freeze = new string[nb_language] {"freeze the show", "pause le show", "暂停播放", "freeze the show", "freeze the show", "freeze the show", "freeze the show", "freeze the show", "freeze the show",
                                      "Congerlar el show", "zamrzavanje scena", "freeze the show"};

  /// <summary>
  /// Tooltip for typing a bpm value. Spanish slot 9 is the same string as Spanish slot 9 of
  /// TT_manual_bpm.
  /// </summary>
  public static string[] TT_edit_manual_bpm = new string[nb_language] {	"enter the bpm", "entrez le bpm", "输入BPM数值", "enter the bpm", "enter the bpm",
                                      "enter the bpm", "enter the bpm", "enter the bpm", "enter the bpm","BPM Manual (pulse al ritmo de la musica)",
                                      "unesite tempo (bpm)","enter the bpm"};
  
  /// <summary>
  /// Error text for a scene that cannot be read, possibly because of a character in its name. Slot
  /// 0 reads "in its name", while slots 3 to 9 and 11 read "its name" without "in". The closing
  /// brace sits on its own line, but the element count is still twelve.
  /// </summary>
  public static string[] can_not_read_scene = new string[nb_language] {	"LIVE can not read that scene (may be a wrong char in its name)",
                                      "LIVE n'arrive pas à lire cette scène (peut-être un caractère génant dans le nom)",
                                      "LIVE不能读取该场景（可能该程序发生错误）", "LIVE can not read that scene (may be a wrong char its name)",
                                      "LIVE can not read that scene (may be a wrong char its name)",
                                      "LIVE can not read that scene (may be a wrong char its name)",
                                      "LIVE can not read that scene (may be a wrong char its name)",
                                      "LIVE can not read that scene (may be a wrong char its name)",
                                      "LIVE can not read that scene (may be a wrong char its name)",
                                      "LIVE can not read that scene (may be a wrong char its name)",
                                      "LIVE ne može proèitati ovu scenu. Moguce je da sadrži nedopuštene znakove u nazivu.",
                                      "LIVE can not read that scene (may be a wrong char its name)"
                                    };

  /// <summary>
  /// Jagged table: row = language slot, column 0 = the "all days" choice, columns 1 to 7 = Monday
  /// through Sunday. Each row is declared as new string[8], so the compiler enforces eight entries
  /// per row. System.DayOfWeek numbers Sunday as 0, so a DayOfWeek value d maps to column ((int)d +
  /// 6) % 7 + 1: Sunday 0 gives 7 and Monday 1 gives 1. Rows 4 and 7 prefix weekday names with an
  /// asterisk, except Sunday.
  /// </summary>
  public static string[][] day = new string[nb_language][] {new string[8] {                            "all days", "Monday",    "Tuesday",   "Wednesday", "Thursday", "Friday",    "Saturday",  "Sunday"},
                                                            new string[8] {                            "tous les jours", "Lundi", "Mardi",     "Mercredi", "Jeudi", "Vendredi", "Samedi", "Dimanche"},
                                                            new string[8] {"所有有日期",                                            "ÐÇÆÚ1",     "ÐÇÆÚ2",      "ÐÇÆÚ3",    "ÐÇÆÚ4",    "ÐÇÆÚ5",    "ÐÇÆÚ6",    "ÐÇÆÚÈÕ"},
                                                            new string[8] {                            "all days", "Monday",    "Tuesday",   "Wednesday", "Thursday", "Friday",    "Saturday",  "Sunday"},
                                                            new string[8] {                            "all days", "*Monday",   "*Tuesday",  "*Wednesday","*Thursday","*Friday",   "*Saturday", "Sunday"},
                                                            new string[8] {                            "all days", "Ïîíåäåëüíèê","Âòîðíèê", "Ñðåäà",     "×åòâåðã",   "Ïÿòíèöà",  "Ñóááîòà",   "Âîñêðåñåíüå"},
                                                            new string[8] {                            "all days", "Lunedì", "Martedì",    "Mercoledì", "Giovedì", "Venerdì",   "Sabato",    "Domenica"},
                                                            new string[8] {                            "all days", "*Monday","*Tuesday",   "*Wednesday","*Thursday","*Friday",  "*Saturday", "Sunday"},
                                                            new string[8] {                            "all days", "Montag",    "Dienstag",  "Mittwoch",  "Donnerstag","Freitag",   "Samstag",   "Sonntag"},
                                                            new string[8] {                            "all days", "Lunes",     "Martes",    "Miercoles", "Jueves",    "Viernes",   "Sabado",    "Domingo"},
                                                            new string[8] {                            "svi dani", "Ponedjeljak","Utorak",   "Srijeda",   "Èetvrtak",  "Petak",     "Subota",    "Nedjelja"},
                                                            new string[8] {                            "all days", "Monday",    "Tuesday",   "Wednesday", "Thursday", "Friday",    "Saturday",  "Sunday"}
                                                          };

  /// <summary>
  /// Jagged table: row = language slot, column 0 = the "all months" choice, columns 1 to 12 =
  /// January through December. DateTime.Month can therefore index it directly: for March,
  /// month[9][3] is "Marzo" from the Spanish row. Each row is declared as new string[13], so every
  /// row must list thirteen entries or the code does not compile.
  /// </summary>
  public static string[][] month = new string[nb_language][] {  new string[13] {                         "all months", "January","February","March", "April","May","June","July","August","September","October","November","December" },
                                                                new string[13] {                         "tous les mois", "Janvier","Février","Mars", "Avril","Mai","Juin","Juillet","Août","September","Octobre","Novembre","Décembre" },
                                                                new string[13] {                         "所有月份·Ý","1ÔÂ","2ÔÂ","3ÔÂ","4ÔÂ","5ÔÂ","6ÔÂ","7ÔÂ","8ÔÂ","9ÔÂ","10ÔÂ","11ÔÂ","12ÔÂ"},
                                                                new string[13] {                         "all months","January","February","March","April","May","June","July","August","September","October","November","December"},
                                                                new string[13] {                         "all months", "January", "February", "March", "April", "May", "June", "July", "August", "September", "October", "November", "December"},
                                                                new string[13] {                         "all months", "ÿíâàðü","ôåâðàëü","ìàðò", "àïðåëü","ìàé","èþíü","èþëü","àâãóñò","ñåíòÿáðü","îêòÿáðü","íîÿáðü","äåêàáðü"},
                                                                new string[13] {                         "all months", "Gennaio","Febbraio","Marzo", "Aprile","Maggio","Giugno","Luglio","Agosto","Settembre","Ottobre","Novembre","Dicembre"},
                                                                new string[13] {                         "all months", "January", "February", "March", "April", "May", "June", "July", "August", "September", "October", "November", "December"},
                                                                new string[13] {                         "all months", "January", "February", "March", "April", "May", "June", "July", "August", "September", "October", "November", "December"},
                                                                new string[13] {                         "all months", "Enero", "Febrero", "Marzo", "Abril", "Mayo", "Junio", "Julio", "Agosto", "Septiembre", "Octubre", "Noviembre", "Diciembre"},
                                                                new string[13] {                         "svi mjeseci","Sjeèanj","Veljaèa","Ožujak","Travanj","Svibanj","Lipanj","Srpanj","Kolovoz","Rujan","Listopad","Studeni","Prosinac"},
                                                                new string[13] {                         "all months", "January", "February", "March", "April", "May", "June", "July", "August", "September", "October", "November", "December"}
                                                          };
 }
}
