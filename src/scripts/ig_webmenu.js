// Client script of the menu. The server renders the menu, then its sub-menus ("islands",
// hidden) in an element of id NAME_I, and a call igmenu_initMenu(NAME, settings). This script
// opens, places and closes the islands, applies the hover and top-selected classes, handles
// clicks and check boxes, raises the client events, shows pop-up menus, scrolls islands taller
// than the window and hides the drop-downs an open island covers.
// Plain ES5, no library; every global name starts with igmenu_.

var igmenu_menus = {};

// Sets up a menu once the page is parsed (the call stands before the menu's markup).
function igmenu_initMenu(name, s)
{
	if (document.readyState == 'loading')
	{
		document.addEventListener('DOMContentLoaded', function () { igmenu_initMenu(name, s); });
		return;
	}
	var main = document.getElementById(name), wrap = document.getElementById(name + '_I');
	if (!main || !wrap)
		return;
	var m = igmenu_menus[name] = { name: name, s: s, main: main, wrap: wrap, open: [] };
	// Islands, and a pop-up menu, are placed in page coordinates.
	document.body.appendChild(wrap);
	if (s.kind == 2)
		document.body.appendChild(main);
	[main, wrap].forEach(function (el)
	{
		el.addEventListener('mouseover', function (e) { igmenu_over(m, e.target); });
		el.addEventListener('focusin', function (e) { igmenu_over(m, e.target); });
		el.addEventListener('mouseout', function (e) { igmenu_out(m, e.relatedTarget); });
		el.addEventListener('click', function (e) { igmenu_click(m, e); });
		el.addEventListener('keydown', function (e) { if (e.keyCode == 13 || e.keyCode == 32) igmenu_click(m, e); });
	});
	// A press anywhere else closes the menu; in the capture phase, so that a handler that shows
	// a pop-up on the same press runs after it.
	document.addEventListener('mousedown', function (e) { if (!igmenu_inside(m, e.target)) igmenu_closeAll(m, true); }, true);
	igmenu_fire(m, 'InitializeMenu');
}

// Shows a pop-up menu with its top left corner at page coordinates x, y, kept inside the
// window. A click on an item or anywhere outside the menu hides it again.
function igmenu_showPopup(name, x, y)
{
	var m = igmenu_menus[name];
	if (!m)
		return;
	igmenu_closeAll(m, true);
	igmenu_place(m.main, x, y, igmenu_view());
	m.main.style.visibility = 'visible';
	if (m.s.hide)
		igmenu_dropDowns(m.main, true);
}

// Calls the client event handler of that name, if any, with the menu's id and the other
// arguments; true when the handler returned true (cancel).
function igmenu_fire(m, ev)
{
	var f = window[m.s.ev[ev]];
	return typeof f == 'function' && f.apply(window, [m.name].concat([].slice.call(arguments, 2))) === true;
}

function igmenu_inside(m, el)
{
	return !!el && (m.main.contains(el) || m.wrap.contains(el));
}

// The item (the element carrying data-k) that holds an element of the menu.
function igmenu_item(m, el)
{
	for (; el && el != m.main && el != m.wrap; el = el.parentNode)
		if (el.getAttribute && el.getAttribute('data-k'))
			return el;
	return null;
}

function igmenu_cls(el, cls, on)
{
	cls.split(' ').forEach(function (c) { if (c) el.classList[on ? 'add' : 'remove'](c); });
}

function igmenu_hover(m, it)
{
	if (m.hot)
	{
		igmenu_cls(m.hot, m.s.hov, false);
		igmenu_fire(m, 'ItemHover', m.hot.id, false);
	}
	m.hot = it;
	if (it)
	{
		igmenu_cls(it, m.s.hov, true);
		igmenu_fire(m, 'ItemHover', it.id, true);
	}
}

function igmenu_over(m, el)
{
	clearTimeout(m.timer);
	var it = igmenu_item(m, el);
	if (!it || it == m.hot || it.getAttribute('data-k') != 'e')
		return;
	igmenu_hover(m, it);
	igmenu_open(m, it);
}

function igmenu_out(m, to)
{
	if (m.hot && !(to && m.hot.contains(to)))
		igmenu_hover(m, null);
	if (!igmenu_inside(m, to))
		m.timer = setTimeout(function () { igmenu_closeAll(m, false); }, 400);
}

function igmenu_click(m, e)
{
	var el = e.target, it = igmenu_item(m, el);
	// Keys count on the item itself only: Enter on a link inside it clicks already.
	if (!it || (e.type == 'keydown' && it != el))
		return;
	e.preventDefault();
	if (it.getAttribute('data-k') != 'e')
		return;
	var c = document.getElementById(it.id + '_C');
	if (c && c.contains(el))
		return igmenu_check(m, it, c);
	if (igmenu_fire(m, 'ItemClick', it.id))
		return;
	var u = it.getAttribute('data-url'), f = it.getAttribute('data-frame');
	if (!m.s.click && !u && document.getElementById(it.id + '_M'))
		return igmenu_open(m, it);
	igmenu_closeAll(m, true);
	if (m.s.click)
		m.s.pb(it.id.substr(m.name.length) + ':MenuClick');
	else if (u && f)
		window.open(u, f);
	else if (u)
		location.href = u;
}

function igmenu_check(m, it, c)
{
	var on = c.getAttribute('data-c') != '1', a = it.id.substr(m.name.length), src = on ? m.s.chk : m.s.unchk;
	if (igmenu_fire(m, 'ItemChecked', it.id, on))
		return;
	c.setAttribute('data-c', on ? '1' : '0');
	c.innerHTML = '';
	if (src)
	{
		var img = c.appendChild(document.createElement('img'));
		img.src = src;
		img.alt = on ? 'Checked' : 'Unchecked';
	}
	else
		c.appendChild(document.createTextNode(on ? '\u2611' : '\u2610'));
	if (m.s.check)
		m.s.pb(a + (on ? ':Check' : ':Uncheck'));
	else
		document.getElementById(m.name + '_hidden').value += a + ':Chck=' + (on ? 1 : 0) + '<%;';
}

// Opens the island of an item, closing those of its level and below (keeping its own).
function igmenu_open(m, it)
{
	var d = it.id.substr(m.name.length).split('_').length - 2, isl = document.getElementById(it.id + '_M');
	if (isl && m.open[d] == isl)
		return igmenu_closeFrom(m, d + 1);
	igmenu_closeFrom(m, d);
	if (isl && !igmenu_fire(m, 'SubMenuDisplay', it.id, true))
		igmenu_show(m, it, isl, d);
}

function igmenu_show(m, it, isl, d)
{
	var s = isl.style, r = igmenu_rect(it), v = igmenu_view(), below = d == 0 && m.s.kind == 0, x = r.left, y = below ? r.bottom : r.top;
	// Below the top items of a horizontal bar, else beside the item, on the other side when
	// there is no room; clipped to the room below the bar, or to the window.
	igmenu_scroll(m, isl, v.bottom - (below ? y : v.top));
	var w = isl.offsetWidth;
	if (!below)
	{
		x = m.s.left ? r.left - w : r.right;
		if (x < v.left || x + w > v.right)
			x = m.s.left ? r.right : r.left - w;
	}
	igmenu_place(isl, x, y, v);
	s.boxShadow = m.s.sh;
	s.transition = '';
	if (m.s.dur > 0)
	{
		s.opacity = 0;
		// Reading the width applies the start opacity, so the change below fades.
		isl.offsetWidth;
		s.transition = 'opacity ' + m.s.dur + 'ms';
	}
	s.opacity = m.s.op / 100;
	s.visibility = 'visible';
	isl.igItem = it;
	m.open[d] = isl;
	if (d == 0 && m.s.kind != 2)
		igmenu_cls(it, m.s.sel, true);
	if (m.s.hide)
		igmenu_dropDowns(isl, true);
}

function igmenu_closeFrom(m, d)
{
	while (m.open.length > d)
	{
		var isl = m.open.pop();
		clearInterval(isl.igTimer);
		isl.style.visibility = 'hidden';
		igmenu_dropDowns(isl, false);
		if (!m.open.length)
			igmenu_cls(isl.igItem, m.s.sel, false);
		igmenu_fire(m, 'SubMenuDisplay', isl.igItem.id, false);
	}
}

// Closes every island, and a shown pop-up menu too when popup is true.
function igmenu_closeAll(m, popup)
{
	igmenu_hover(m, null);
	igmenu_closeFrom(m, 0);
	if (popup && m.s.kind == 2 && m.main.style.visibility == 'visible')
	{
		m.main.style.visibility = 'hidden';
		igmenu_dropDowns(m.main, false);
	}
}

// The visible part of the page, in page coordinates.
function igmenu_view()
{
	var x = window.pageXOffset, y = window.pageYOffset, d = document.compatMode == 'BackCompat' ? document.body : document.documentElement;
	return { left: x, top: y, right: x + d.clientWidth, bottom: y + d.clientHeight };
}

function igmenu_rect(el)
{
	var r = el.getBoundingClientRect(), x = window.pageXOffset, y = window.pageYOffset;
	return { left: r.left + x, top: r.top + y, right: r.right + x, bottom: r.bottom + y };
}

// Puts an absolutely placed element at x, y, moved back inside the view where it would stick out.
function igmenu_place(el, x, y, v)
{
	el.style.left = Math.max(v.left, Math.min(x, v.right - el.offsetWidth)) + 'px';
	el.style.top = Math.max(v.top, Math.min(y, v.bottom - el.offsetHeight)) + 'px';
}

// Clips an island taller than h to h, with up and down buttons that scroll it while hovered.
function igmenu_scroll(m, isl, h)
{
	var b = isl.igBody;
	if (!b)
	{
		b = isl.igBody = document.createElement('div');
		while (isl.firstChild)
			b.appendChild(isl.firstChild);
		isl.appendChild(isl.igUp = igmenu_button(m, isl, -1));
		isl.appendChild(b);
		isl.appendChild(isl.igDown = igmenu_button(m, isl, 1));
	}
	b.style.height = b.style.overflow = '';
	isl.igUp.style.display = isl.igDown.style.display = 'none';
	if (isl.offsetHeight <= h)
		return;
	isl.igUp.style.display = isl.igDown.style.display = '';
	isl.igUp.igEnd = isl.igDown.igEnd = null;
	b.scrollTop = 0;
	igmenu_scrollFaces(m, isl);
	b.style.overflow = 'hidden';
	b.style.height = Math.max(0, h - isl.offsetHeight + b.offsetHeight) + 'px';
}

function igmenu_button(m, isl, dir)
{
	var el = document.createElement('div');
	el.style.textAlign = 'center';
	el.onmouseover = function ()
	{
		clearInterval(isl.igTimer);
		isl.igTimer = setInterval(function () { isl.igBody.scrollTop += 6 * dir; igmenu_scrollFaces(m, isl); }, 25);
	};
	el.onmouseout = function () { clearInterval(isl.igTimer); };
	return el;
}

// The scroll buttons' images: the disabled ones at the ends (a dimmed one when none is set).
function igmenu_scrollFaces(m, isl)
{
	var b = isl.igBody, i = m.s.scr;
	igmenu_face(isl.igUp, i[0], i[2], '\u25B2', b.scrollTop <= 0);
	igmenu_face(isl.igDown, i[1], i[3], '\u25BC', b.scrollTop + b.clientHeight >= b.scrollHeight);
}

function igmenu_face(el, img, dis, txt, end)
{
	if (el.igEnd === end)
		return;
	el.igEnd = end;
	var src = end && dis ? dis : img;
	el.innerHTML = '';
	if (src)
	{
		var im = el.appendChild(document.createElement('img'));
		im.src = src;
		im.alt = txt;
	}
	else
		el.appendChild(document.createTextNode(txt));
	el.style.opacity = end && !dis ? 0.3 : 1;
}

// Hides the drop-downs that an element covers, or shows again those it hid.
function igmenu_dropDowns(el, hide)
{
	(el.igHidden || []).forEach(function (s) { s.style.visibility = ''; });
	el.igHidden = [];
	if (!hide)
		return;
	var r = el.getBoundingClientRect();
	[].forEach.call(document.getElementsByTagName('select'), function (s)
	{
		var q = s.getBoundingClientRect();
		if (!el.contains(s) && s.style.visibility != 'hidden' && q.left < r.right && q.right > r.left && q.top < r.bottom && q.bottom > r.top)
		{
			s.style.visibility = 'hidden';
			el.igHidden.push(s);
		}
	});
}
