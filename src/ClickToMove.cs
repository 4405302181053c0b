using UnityEngine;

public class ClickToMove : MonoBehaviour {
	public float velocidade = 5.0f;
	public Vector3 destino;

	/// <summary>
	/// The player stays where it starts until the first click.
	/// </summary>
	void Start(){
		destino = transform.position;
	}

	/// <summary>
	/// A left click picks the point of the ground under the mouse; every frame the player moves
	/// toward it at velocidade units a second. While disabled, Update does not run and the player
	/// stays where it is.
	/// </summary>
	void Update () {
		if(Input.GetMouseButtonDown (0)){
			RaycastHit toque;
			Ray raio = Camera.main.ScreenPointToRay (Input.mousePosition);
			if(Physics.Raycast (raio, out toque)){
				destino = toque.point;
			}
		}
		transform.position = Vector3.MoveTowards (transform.position, destino, velocidade * Time.deltaTime);
	}
}
