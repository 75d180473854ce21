// étapes du QTE 2_3 (le deinonychus du labo), dans l'ordre où QTE2_3 les enchaîne
public enum QTEState {
	Begin,
	AfterView,
	AfterQTE1,
	BeginInSalle,
	EndInSalle
}
