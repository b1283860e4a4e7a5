/*
 * Raises and lowers a panel through its Animator. It lowers after tiempoespera seconds without
 * activity and rises again on pointer movement inside rt, or on touch release on mobile. The
 * static estado keeps the last state across scene loads, so a panel that was lowered starts
 * lowered. Everything pauses while pociones holds an entry.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class zona : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{

	public RectTransform rt;
	public Animator anim;
	public float tiempoespera = 3,tiempo;
	public bool arriba = true, movil;
	Vector3 pant = Vector2.zero;
	public static int estado = 1;
	public bool dentro;
	Rect rct;

	void Start ()
	{
		movil = Application.isMobilePlatform;

		tiempo = tiempoespera;

		if(estado == 2){
			anim.Play("pociones3");
			tiempo = 0f;
			arriba = false;
		}

	}

	void Update ()
	{
		
		if(pociones.sel != -1)
		{
			
			return;

		}

		if(tiempo > 0f)
		{
			
			tiempo -= Time.deltaTime;

			// With tiempoespera at 3 and no activity, the panel lowers three seconds after the
			// last reset.
			if(tiempo <= 0f)
			{
				
				Animacion(2);

			}

		}

		if(movil)
		{
			// Holding a touch stops the countdown; releasing it restarts the countdown and raises
			// the panel.
			if(Input.GetMouseButton(0))
			{
				tiempo = 0f;

			}

			if(Input.GetMouseButtonUp(0))
			{
				tiempo = tiempoespera;

				Animacion(1);

			}

			return;

		}

		dentro = rt.rect.Contains(rt.transform.InverseTransformPoint(Input.mousePosition));

		if(dentro)
		{
			
			// A still pointer restarts the countdown only after it has expired with the panel up;
			// a moving pointer raises the panel and stops the countdown.
			if(pant == Input.mousePosition)
			{
				
				if(arriba && tiempo <= 0f)
				{
					
					tiempo = tiempoespera;

				}

			}
			else
			{
				
				if(!arriba)
				{
					
					Animacion(1);

				}

				tiempo = 0f;

			}

			pant = Input.mousePosition;

		}

	}

	public void OnPointerEnter(PointerEventData eventData)
	{
		
		if(!dentro && !movil)
		{
			
			Animacion(1);

		}
		
	}

	public void OnPointerExit(PointerEventData eventData)
	{
		
		tiempo = tiempoespera;

	}

	public void Animacion(int n)
	{
		
		// n of 1 plays pocioness1 and marks the panel up; n of 2 plays pocioness2 and marks it
		// down.
		anim.Play("pocioness"+n);

		estado = n;

		arriba = n == 1;

	}

}
