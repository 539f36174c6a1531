<!DOCTYPE html>
<html><head><meta charset="utf-8"><title>问卷调查</title></head>
<body>
<h1>问卷调查</h1>
<form method="get" action="index.php">
<p>宝宝每天看绘本多长时间？</p>
<label><input type="radio" name="q1" value="a">半小时以内</label>
<label><input type="radio" name="q1" value="b">半小时以上</label>
<p><button type="submit">提交</button></p>
</form>
</body></html>
