/// <summary>
/// The ten question categories in the index order of GameController and Statistics; UNKNOWN is
/// never given to a question.
/// </summary>
public enum HI5Categories {
	ARTS, CLASSICAL_MUSIC, FILMS_AND_TV, GENERAL, GEOGRAPHY, HISTORY, LITERATURE, POP_MUSIC, SCIENCE, SPORT, UNKNOWN
}
