/*
 * Shows a full-screen loading picture for about two seconds and then switches to scene 3. Start
 * fills a table of quote rows, picks a random row index and records when to leave. Update checks
 * the clock every frame and loads the scene once that time is reached. OnGUI redraws the picture
 * on each GUI pass and moves the attached GUIText a fixed distance below the screen's vertical
 * centre.
 */
using UnityEngine;

[System.Serializable]
public class loading : MonoBehaviour{

	/// <summary>
	/// Typed as object but holds a jagged array. Each row is a quote string followed by three
	/// integers, and rows from the same speaker share the same three integers.
	/// </summary>
	public object loadTexts;
	public Texture[] textures;

	public int randVal;
	public float pauseTime;

	public void Start () {
		
		loadTexts = new object[][]{ new object[]{
			         "As long as there are sovereign nations possessing great power, war is inevitable – Albert Einsteen", // 1
		             	0, 180, 220}, new object[]{
         "Our losses... have reached and intolerable level – Grand Admiral Donitz", // 2
		             	1, 129, 220}, new object[]{
         "I saw my enemies in Munich, and they are worms – Adolf Hitler", // 3
						 2, 117, 220}, new object[]{
         "A victory at Kursk would shine like a beacon to the world! – Adolf Hitler", // 4
						 2, 117, 220}, new object[]{
         "Czechoslovakia has ceased to exist – Adolf Hitler", // 5
						 2, 117, 220}, new object[]{
         "Why should this war in the West be fought for the restoration of Poland?\n The Poland of the Versailles Treaty will never rise again – Adolf Hitler", // 6
						 2, 117, 220}, new object[]{
         "You only have to kick in the door and the whole rotten\n structure will come crashing down – Adolf Hitler", // 7
						 2, 117, 220}, new object[]{
         "Old soldiers never die, they just fade away – General Douglas MacArthur", // 8
						3, 204, 220}, new object[]{
         "Your task will not be an easy one. Your enemy is well-trained,\nwell-equipped and battle-hardened. He will fight savagely – General Dwight D. Eisenhower", // 9 
						4, 201, 220}, new object[]{
         "During the time I have had WACs under my command,\n they have met every test and task assigned to them...\n their contributions in efficiency, skill, spirit, and determination are immeasurable – General Dwight D. Eisenhower",	// 10
						4, 201, 220}, new object[]{
         "If we have power, we'll never give it up again unless we're carried out of our offices as corpses – Joseph Goebbels", // 11
						5, 131, 220}, new object[]{
         "Singapore could only be taken after a siege by an army of at least 50,000 men.\nIt is not considered possible that the Japanese would embark on such a mad enterprise. – Winston Churchill", // 12
						6, 194, 220}, new object[]{
         "In War: Resolution. In Defeat: Defiance. In Victory: Magnanimity. In Peace: Good Will – Winston Churchill", // 13
						6, 194, 220}, new object[]{
         "Without ships, we cannot live – Winston Churchill", // 14 
						6, 194, 220}, new object[]{
         "We must be very careful not to assign this deliverance the attributes of a victory.\nWars are not won by evacuations – Winston Churchill", // 15
						6, 194, 220}, new object[]{
         "Before Alamein, we had no victories. After Alamein, we had no defeats - Winston Churchill", // 16
						6, 194, 220}, new object[]{
         "We have taken a grave and hazardous decision to sustain the Greeks and try to make a Balkan Front - Winston Churchill", // 17
						6, 194, 220}, new object[]{
         "I expected to see a wild cat roaring into the mountains - and what do I find?\nA whale wallowing on the beaches! - Winston Churchill", // 18
						6, 194, 220}, new object[]{
         "The Battle of France is over. The Battle of Britain is about to begin.\nUpon this battle depends the future of Christian civilization - Winston Churchill", // 19
						6, 194, 220}, new object[]{
         "Never in the field of human conflict has so much been owed by so many to so few. - Winston Churchill", // 20
						6, 194, 220}, new object[]{
         "This generation of Americans has a rendezvous with destiny - Franklin D Roosevelt", // 21
						7, 189, 220}, new object[]{
         "Never before have we had so little time in which to do so much - Franklin D Roosevelt", // 22
						7, 189, 220}, new object[]{
         "There is nothing to fear but fear itself - Franklin D Roosevelt" // 23
						,7, 189, 220}};
		
		// Random.Range with int arguments excludes the upper bound, so this yields 0 through 22,
		// one value for each of the 23 rows built above.
		randVal = Random.Range(0,23);

		// Deadline for the scene switch, two seconds of scaled game time after Start.
		pauseTime = Time.time + 2;
						
	}
	
	public void Update () {
		// Runs every frame, so LoadLevel is requested on each frame from the deadline until the
		// scene actually changes.
		if(Time.time>= pauseTime){
			Application.LoadLevel(3);
				}
	}

	public void OnGUI() {
		// Draws textures[8] over the whole screen, letterboxed by ScaleToFit, so the textures
		// array must hold at least nine entries.
		GUI.DrawTexture(new Rect(0, 0,  Screen.width, Screen.height), textures[8], ScaleMode.ScaleToFit, true, 0);
		
		Vector2 offset = guiText.pixelOffset;
		// Screen.height is an int, so the halving truncates. At 800 pixels high the offset is -400
		// + 80 = -320, measured from wherever the GUIText is anchored.
		offset.y = -Screen.height / 2 + 80;
		guiText.pixelOffset = offset;
		// A higher depth is drawn behind GUI from scripts with a lower depth, so their OnGUI
		// output can lie over this screen.
		GUI.depth = 1;

	}
}
