// cibles successives du deinonychus de Deyno_PCfail : les deux dummies puis le joueur
public enum Target {
	Dumy1,
	Dumy2,
	Player
}
